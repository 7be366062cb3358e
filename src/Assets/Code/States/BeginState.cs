using Assets.Code.Interfaces;
using UnityEngine;

namespace Assets.Code.States
{
    public class BeginState : IStateBase
    {
        // Variable for manipulating the current state of the game.
        private StateManager manager;

        // Constructor.
        public BeginState(StateManager managerRef)
        {
            manager = managerRef;
            Debug.Log("Constructing BeginState");
            // The level waits on its intro screen with time stopped.
            Time.timeScale = 0;
        }

        // Called each frame to perform state-specific activities.
        public void StateUpdate()
        {
        }

        // Called to show overlay graphics for the state.
        public void ShowIt()
        {
            //creates a rectangle at coordinates x= 350,y = 100,w =300,h=25
            if (GUI.Button(new Rect(350, 100, 300, 25), "Click Here to Start This Level"))
            {
                Time.timeScale = 1;
                manager.SwitchState(new PlayState(manager));
            }
        }
    }
}
