/*
 * Starts a card squeeze on an inspector-chosen card when clicked, using a timer built on the spot,
 * and pauses the editor when Escape is pressed.
 */
using System;
using UnityEngine;
using RALVEREL;
using AltaLor;

namespace RALVEREL
{
    public class CardSqueezeTool : MonoBehaviour
    {
        [SerializeField]
        private GGSqueeze      _squeeze;

        [SerializeField]
        [Range(0, 51)]
        private ushort      _card;

        public void OnClickShow()
        {
            // remain_secs and the end time both sit ten seconds ahead while total_secs is 30.
            _squeeze.InitSqueeze(_card, SizeMode.Basic, new PokerPackets._s_timer()
            {
                remain_secs = 10, 
                sv_time_end = TimeHelpers.ToUnixSeconds(DateTime.Now.AddSeconds(10f), false), 
                total_secs = 30
            });
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Debug.Break pauses the editor and has no effect in a player build.
                Debug.Break();
            }
        }
    }
}
