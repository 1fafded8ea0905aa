using UnityEngine;

public class FlappyUI : GameUI {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
    /// <summary>
    /// Leaves the game and returns to the album's game entry screen.
    /// </summary>
    public void OnBack()
    {
        GameStateController.Instance.SwitchToMiscSystem("album", "gameentry");
    }
}
