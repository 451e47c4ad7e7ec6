/*
 * Scrolling end credits that fill the base class's credit list. Each update lets the base scroll
 * first, then an "Interrupt" click opens the end-game popup and clears pressed input.
 */
using PixelEngine;

namespace Candy
{
    public class EndCredits : ScrollingCredits
    {
        public EndCredits()
        {
            // Each heading string is followed by its names, and null or empty entries separate the
            // groups.
            Credits = new[]
                          {
                              "Candy, Please!", null, null, "A Brarafen Software Game", null, null,
                              "Programming and Audio:", "Alex Sample", null,
                              "Art and Game Design:", "Alex Sample", "Jordan Example", null,
                              "Font:", "Casey Placeholder", "",
                              "Thanks to the following\nFreesound users:", "SoundUser01", "SoundUser02",
                              "SoundUser03", "SoundUser04", "SoundUser05", "SoundUser06", "SoundUser07",
                              "SoundUser08", "SoundUser09", "SoundUser10", "SoundUser11", "SoundUser12",
                              "SoundUser13", "SoundUser14", "SoundUser15"
                          };
        }

        public override void Update(float secondsElapsed)
        {
            // The base update runs first, so scrolling still advances on the frame an interrupt is
            // detected.
            base.Update(secondsElapsed);

            if (PixGameBase.InputManager.WasClicked("Interrupt"))
            {
                InGame.Instance.ShowEndGamePopup();
                // Clearing pressed input after opening the popup keeps this same click from being
                // read again in a later update.
                PixGameBase.InputManager.ClearPressed();
            }
        }
    }
}
