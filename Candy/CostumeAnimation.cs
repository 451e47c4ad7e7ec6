/*
 * Builds the frame sequences for a costume's image: walking both ways, standing, and car control
 * for costumes not meant for the brother.
 */
using PixelEngine;

namespace Candy
{
    public class CostumeAnimation : PixAnimation
    {
        public CostumeAnimation(Costume costume) : base(costume.ImageName)
        {
            // Brother costumes pass null here instead of the player's Step member.
            AddSequence("WalkLeft", new[] { 0, 1 }, 0, true, costume.IsForBrother ? null : InGame.Instance.Player.Step);
            AddMirroredSequence("WalkRight", "WalkLeft");
            AddSequence("Stand", new[] { 0, 1 }, 0, false);

            if (!costume.IsForBrother)
                AddSequence("ControlCar", new[] { 2, 2 }, 0, false);
        }
    }
}
