/*
 * A button that sends AddHuman over PIO.gameConn when clicked or chosen with a gamepad; it is
 * active only in SP games, and the handler checks the type again.
 */
using UnityEngine;
using TMPro;

public class AddHumanBtn : MonoBehaviour {
    bool hover = false;
    int timer;

    private void Start(){
        GamePadPOI.Add(gameObject, OnMouseDown);
        gameObject.SetActive(Game.options.type == GameType.SP);
    }

    private void OnMouseDown(){
        if(Game.options.type == GameType.SP){
            PIO.gameConn.Send("AddHuman");
        }
    }

    private void OnMouseEnter(){
        hover = true;
    }

    private void OnMouseExit(){
        hover = false;
    }

    private void FixedUpdate(){
        timer++;
    }
}
