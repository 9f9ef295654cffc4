/*
 * Shows one computer opponent as a row in the lobby list. AI holds the data, and AISlot.init fills
 * the row's name, level, team box, tank picture and crown from it. Host-only controls (kick, level
 * arrows, team arrows) are turned on only when Game.me.isHost(). Those controls send requests over
 * PIO.gameConn, and no code here changes ai's fields after init stores it. AISlotTeamBoxArrow sits
 * on each team arrow, passes clicks and gamepad selections to AISlot.ArrowPressed, and hides
 * itself at the ends of the team range.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Plain data for one AI entry; cuid identifies it in every message sent below, and team 0 means no
/// team chosen yet, shown as "?".
/// </summary>
public class AI {
    public string cuid;
    public string name;
    public int lvl;
    public int team;
    public string partCode;
    public bool wonLastRound;
}

public class AISlot : MonoBehaviour {
    public AI ai;
    private int timer;
    
    public void init(AI ai){
        this.ai = ai;

        transform.Find("Name").TMP().text = "AI: "+ai.name;

        // Only the host gets the kick button and level arrows; each press sends the AI's cuid,
        // with true for the up arrow and false for the down arrow.
        if(Game.me.isHost()){
            transform.Find("BoxesEnd").Find("KickBtn").gameObject.SetActive(true);
            transform.Find("BoxesEnd").Find("KickBtn").Comp<MouseDetector>().mouseDown=()=>{PIO.gameConn.Send("KickAI",ai.cuid);};

            transform.Find("Level").transform.Find("UpArrow").gameObject.SetActive(true);
            transform.Find("Level").transform.Find("DownArrow").gameObject.SetActive(true);
            transform.Find("Level").transform.Find("UpArrow").Comp<MouseDetector>().mouseDown=()=>{PIO.gameConn.Send("ChangeAILevel", ai.cuid, true);};
            transform.Find("Level").transform.Find("DownArrow").Comp<MouseDetector>().mouseDown=()=>{PIO.gameConn.Send("ChangeAILevel", ai.cuid, false);};
        } else {
            transform.Find("BoxesEnd").Find("KickBtn").gameObject.SetActive(false);

            transform.Find("Level").transform.Find("UpArrow").gameObject.SetActive(false);
            transform.Find("Level").transform.Find("DownArrow").gameObject.SetActive(false);
        }
        
        transform.Find("Level").TMP().text = ai.lvl+"";
        // Levels of 81 and above get a TMP vertex gradient, white on the top corners and pale
        // yellow on the bottom corners.
        if(ai.lvl >= 81){
            transform.Find("Level").TMP().colorGradient = new TMPro.VertexGradient(new Color(1f, 1f, 1f), new Color(1f, 1f, 1f), new Color(1f, 1f, 0.5f), new Color(1f, 1f, 0.5f));
        }
        
        // The team box appears only when team play is on and the mode allows team choice; BoxesEnd
        // then moves left from 6.2 to 5.55 to make room for it.
        if(Game.options.team && Game.options.mode.allowTeamChoice){
            transform.Find("BoxesEnd").SetX(5.55f);
            transform.Find("TeamBox").GetComponent<SpriteRenderer>().enabled = true;
            transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().GetComponent<Renderer>().enabled = true;
            transform.Find("TeamBox").transform.Find("Team").GetComponent<TextMesh>().text = ai.team == 0 ? "?" : ai.team+"";

            if(Game.me.isHost()){
                // The arrows are bound to this slot, and each arrow hides itself where a press
                // would send nothing.
                transform.Find("TeamBox").transform.Find("RightArrow").GetComponent<AISlotTeamBoxArrow>().Init(this,true);
                transform.Find("TeamBox").transform.Find("LeftArrow").GetComponent<AISlotTeamBoxArrow>().Init(this,false);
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

        // The tank tint comes from getColor, so it depends on the local player's team as well as
        // the AI's.
        transform.Find("TankBox").Find("Tank").Comp<DynamicTank>().Draw(ai.partCode,getColor());
        transform.Find("TankBox").Find("Tank").transform.localScale = new Vector3(1f,1f,1f);

        transform.Find("TankBox").Find("Crown").SR().enabled = ai.wonLastRound;
    }
    
    private void FixedUpdate(){
        timer++;

        // A hoverPct of 0 gives the kick button alpha 0.5, and a hoverPct of 1 makes it fully
        // opaque.
        transform.Find("BoxesEnd").Find("KickBtn").SR().color = new Color(1f,1f,1f, 0.5f+0.5f*transform.Find("BoxesEnd").Find("KickBtn").Comp<MouseDetector>().hoverPct);
    }

    /// <summary>
    /// Blue marks the local player's side, red marks an opponent and white means the sides can't be
    /// told yet. If either team is 0, a cap of 2 gives red. Otherwise, if team 1 is full, both
    /// being on team 1 or both being off it counts as the same side; for example, AI team 0 with me
    /// on team 2 gives false == false, so blue. A full team 2 is tested the same way.
    /// </summary>
    public Color getColor(){
        if(Game.options.team){

            if(ai.team == 0 || Game.me.team == 0){
                if(Game.options.cap == 2){
                    return new Color(1f,0f,0f);
                }
                if(teamFull(1)){
                    if((ai.team == 1) == (Game.me.team == 1)) return new Color(0f,0.75f,1f);
                    return new Color(1f,0f,0f);
                } else if (teamFull(2)){
                    if((ai.team == 2) == (Game.me.team == 2)) return new Color(0f,0.75f,1f);
                    return new Color(1f,0f,0f);
                } else {
                    return new Color(1f,1f,1f);
                }
                
            } else {
                if(ai.team == Game.me.team) return new Color(0f,0.75f,1f);
                return new Color(1f,0f,0f);
            }
            
        } else {//solo gamemodes
            return new Color(1f,0f,0f);
        }
    }

    /// <summary>
    /// Uses PlayerSlot.isTeamFull, so AI rows and player rows share one fullness test.
    /// </summary>
    public bool teamFull(int team){
        return PlayerSlot.isTeamFull(team);
    }

    /// <summary>
    /// Moves the team one step: right goes 0 to 1 to 2, left goes 2 to 1 to 0, and at either end
    /// nothing is sent. Only a ChooseAITeam request is sent; ai.team is not changed here.
    /// </summary>
    public void ArrowPressed(bool right){
        if(right){
            if(ai.team == 0){
                PIO.gameConn.Send("ChooseAITeam",ai.cuid, 1);
            } else if(ai.team == 1){
                PIO.gameConn.Send("ChooseAITeam",ai.cuid, 2);
            }
        } else {
            if(ai.team == 2){
                PIO.gameConn.Send("ChooseAITeam",ai.cuid, 1);
            } else if(ai.team == 1){
                PIO.gameConn.Send("ChooseAITeam",ai.cuid, 0);
            }
        }
    }

    /// <summary>
    /// Unity calls this for a click on the row's collider; it only plays the menu sound, and the
    /// buttons inside the row do the actual work.
    /// </summary>
    public void OnMouseDown(){
        Audio.Play(Game.audio.menu);
    }
}

/// <summary>
/// A left or right arrow beside an AI row's team number; clicks are ignored until Init supplies the
/// slot.
/// </summary>
public class AISlotTeamBoxArrow : MonoBehaviour {
    private AISlot slot;
    private bool right;

    private void Start(){
        // The check given to GamePadPOI returns the sprite renderer's enabled flag, the same flag
        // that SetVis and AISlot.init switch off.
        GamePadPOI.Add(gameObject, OnMouseDown, ()=>{return transform.GetComponent<SpriteRenderer>().enabled;});
    }

    public void Init(AISlot slot, bool right){
        this.slot = slot;
        this.right = right;
        SetVis();
    }

    private void OnMouseDown() {
        if(slot != null){
            Audio.Play(Game.audio.menu);
            slot.ArrowPressed(right);
            // SetVis rereads slot.ai.team, which ArrowPressed does not change.
            SetVis();
        }
    }

    /// <summary>
    /// The right arrow is shown while the team is below 2 and the left arrow while it is above 0,
    /// matching the cases in ArrowPressed that send a request.
    /// </summary>
    private void SetVis(){
        if(slot != null){
            if(right){
                transform.GetComponent<SpriteRenderer>().enabled = slot.ai.team < 2;
            } else {
                transform.GetComponent<SpriteRenderer>().enabled = slot.ai.team > 0;
            }
        }
    }
    
    private void OnMouseEnter(){
        // On hover the arrow becomes fully opaque; on exit it drops back to alpha 0.5.
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }

    private void OnMouseExit(){
        transform.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
    }
}
