/*
 * A leave button for the tournament screen. A click, or a gamepad selection, plays the menu sound.
 * If the tournament connection is live, it shows a loading cover and disconnects; otherwise it
 * goes straight to the Lobby scene. Its alpha fades with hover, and it stays pinned near the
 * camera's right edge.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayerIOClient;

public class TourneyLeaveBtn : kMonoBehaviour
{
    private bool hover;
    private float hoverPct;

	void Start()
	{
        GamePadPOI.Add(gameObject, OnMouseDown);
	}

	void OnMouseDown()
    {
        Audio.Play(Game.audio.menu, Vector3.zero);
        if (PIO.tournamentConn != null && PIO.tournamentConn.Connected)
        {
            LoadingCover.Show("leavetourney", "Leaving Tournament...");
            PIO.tournamentConn.Disconnect();
        }
        else
        {
            Transition.ChangeScene("Lobby");
        }
    }

    void OnMouseEnter()
    {
        hover = true;
    }

    void OnMouseExit()
    {
        hover = false;
    }

    void FixedUpdate()
    {
        // Alpha never drops below 0.5, so the button is always at least half visible. Each fixed
        // step moves it 0.1, so going from 0.5 to 1 takes five steps.
        hoverPct = Mathf.Max(0.5f, Mathf.Min(1, hover || GamePadPOI.isSel(gameObject) ? hoverPct + 0.1f : hoverPct - 0.1f));
        transform.SR().color = new Color(1f, 1f, 1f, hoverPct);
    }

	void Update()
	{
        float wid = Camera.main.orthographicSize * Camera.main.aspect;
        // Orthographic size times aspect is half the visible width, so this keeps the button 1.32
        // units in from the right edge, measured from the centre, whatever the aspect.
        transform.SetX(wid - 1.32f);
    }
}
