/*
 * Fills one lobby row for an additional human tank from an AdditionalTank, with the same layout as
 * AISlot: name, level, team box, tank picture and crown. Host-only controls are turned on when
 * Game.me.isHost(). The kick button and team arrows send KickHuman and ChooseATTeam over
 * PIO.gameConn without changing the at object. The team arrows are ATSlotTeamBoxArrow components
 * that call ArrowPressed and hide themselves at the ends of the team range.
 */
using UnityEngine;
using TMPro;

public class AdditionalTankSlot : MonoBehaviour {
    public AdditionalTank at;
    private int timer;
    
    public void init(AdditionalTank at){
        this.at = at;

        transform.Find("Name").TMP().text = at.username;
        

        if(Game.me.isHost()){
            transform.Find("BoxesEnd").Find("KickBtn").gameObject.SetActive(true);
            transform.Find("BoxesEnd").Find("KickBtn").Comp<MouseDetector>().mouseDown=()=>{PIO.gameConn.Send("KickHuman");};
        } else {
            transform.Find("BoxesEnd").Find("KickBtn").gameObject.SetActive(false);
        }
        
        // The level shown is Content.getXPLevel of Game.me.xp, not a field of at; from 81 up, the
        // text gets the white-to-pale-yellow gradient.
        transform.Find("Level").TMP().text = Content.getXPLevel(Game.me.xp) +"";
        if(Content.getXPLevel(Game.me.xp) >= 81){
            transform.Find("Level").TMP().colorGradient = new TMPro.VertexGradient(new Color(1f, 1f, 1f), new Color(1f, 1f, 1f), new Color(1f, 1f, 0.5f), new Color(1f, 1f, 0.5f));
        }

        // When team choice is shown, team 0 appears as "?" and BoxesEnd shifts from 6.2 to 5.55 to
        // fit the team box.
        if(Game.options.team && Game.options.mode.allowTeamChoice){
            transform.Find("BoxesEnd").SetX(5.55f);
            transform.Find("TeamBox").GetComponent<SpriteRenderer>().enabled = true;
            transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().GetComponent<Renderer>().enabled = true;
            transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().text = at.team == 0 ? "?" : at.team+"";

            if(Game.me.isHost()){
                // Host arrows are bound here, and each one hides itself where a press would send
                // nothing.
                transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<ATSlotTeamBoxArrow>().Init(this,true);
                transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<ATSlotTeamBoxArrow>().Init(this,false);
            } else {
                transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<SpriteRenderer>().enabled = false;
                transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<SpriteRenderer>().enabled = false;
            }
        } else {
            transform.Find("BoxesEnd").SetX(6.2f);
            transform.Find("TeamBox").GetComponent<SpriteRenderer>().enabled = false;
            transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().GetComponent<Renderer>().enabled = false;
            transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<SpriteRenderer>().enabled = false;
            transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<SpriteRenderer>().enabled = false;
        }
        
        transform.Find("TankBox").Find("Tank").Comp<DynamicTank>().Draw(at.partCode,getColor());
        transform.Find("TankBox").Find("Tank").transform.localScale = new Vector3(1f,1f,1f);

        transform.Find("TankBox").Find("Crown").SR().enabled = at.wonLastRound;
    }
    
    private void FixedUpdate(){
        timer++;

        // A hoverPct of 0 gives the kick button alpha 0.5, and a hoverPct of 1 makes it fully
        // opaque.
        transform.Find("BoxesEnd").Find("KickBtn").SR().color = new Color(1f,1f,1f, 0.5f+0.5f*transform.Find("BoxesEnd").Find("KickBtn").Comp<MouseDetector>().hoverPct);
    }

    /// <summary>
    /// Blue for the local player's side, red for the other side, white when neither team is full
    /// and one side has no team. For example, at.team 2 with Game.me.team 1 gives red. With at.team
    /// 0, team 1 not full, team 2 full and me on team 1, the test is false == false, so blue.
    /// </summary>
    public Color getColor(){
        if(Game.options.team){

            if(at.team == 0 || Game.me.team == 0){
                if(Game.options.cap == 2){
                    return new Color(1f,0f,0f);
                }
                if(teamFull(1)){
                    if((at.team == 1) == (Game.me.team == 1)) return new Color(0f,0.75f,1f);
                    return new Color(1f,0f,0f);
                } else if (teamFull(2)){
                    if((at.team == 2) == (Game.me.team == 2)) return new Color(0f,0.75f,1f);
                    return new Color(1f,0f,0f);
                } else {
                    return new Color(1f,1f,1f);
                }
                
            } else {
                if(at.team == Game.me.team) return new Color(0f,0.75f,1f);
                return new Color(1f,0f,0f);
            }
            
        } else {//solo gamemodes
            return new Color(1f,0f,0f);
        }
    }

    public bool teamFull(int team){
        return PlayerSlot.isTeamFull(team);
    }

    /// <summary>
    /// Moves the team one step (right: 0 to 1 to 2, left: 2 to 1 to 0) by sending ChooseATTeam
    /// keyed by username; nothing is sent at the ends.
    /// </summary>
    public void ArrowPressed(bool right){
        if(right){
            if(at.team == 0){
                PIO.gameConn.Send("ChooseATTeam",at.username, 1);
            } else if(at.team == 1){
                PIO.gameConn.Send("ChooseATTeam",at.username, 2);
            }
        } else {
            if(at.team == 2){
                PIO.gameConn.Send("ChooseATTeam",at.username, 1);
            } else if(at.team == 1){
                PIO.gameConn.Send("ChooseATTeam",at.username, 0);
            }
        }
    }

    /// <summary>
    /// Only plays the menu sound; the buttons inside the row do the actual work.
    /// </summary>
    public void OnMouseDown(){
        Audio.Play(Game.audio.menu);
    }
}
