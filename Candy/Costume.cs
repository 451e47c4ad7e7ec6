using System.Collections.Generic;
using AdventureLib;
using AdventureLib.World;
using PixelEngine;

namespace Candy
{
  // A class to store the definition of a player costume
  public class Costume
  {
    public static List<Costume> Costumes { get; private set; }

    /// <summary>
    /// Runs once, before Costume is first used, so Costumes is filled before GetCostume or PutOn
    /// can read it. IsForBrother, not list position, decides which character wears each entry.
    /// </summary>
    static Costume()
    {
      // Create and initialize the list of costumes
      Costumes = new List<Costume>();

      // Costumes for the Girl
      Costumes.Add(new Costume()
        {
          Name = "Girl",
          ImageName = "Girl",
          MirrorText = "Looking good!"
        });
      // Girl costumes leave SayTextBucket and both item templates null, and PutOn's girl branch
      // never reads them. The base "Girl" and "Brother" entries also have no PeabodyName or
      // Conversation, so those stay null.
      Costumes.Add(new Costume()
        {
          Name = "Witch",
          PeabodyName = "Pilgrim Chimneysveep",
          ImageName = "GirlWitch",
          MirrorText = "Am I a good witch,\nor a bad witch?",
          Conversation = new string[] { "I'll get you, my pretty!" },
        });
      Costumes.Add(new Costume()
        {
          Name = "Robot",
          PeabodyName = "Mainframe Computer",
          ImageName = "GirlRobot",
          MirrorText = "Domo arigato...",
          Conversation = new string[] { "Beep! Bop! Boop!" },
        });
      Costumes.Add(new Costume()
        { 
          Name = "Pirate",
          PeabodyName = "Von-eyed Chef",
          ImageName = "GirlPirate",
          MirrorText = "The eye patch is\na good look for me.",
          Conversation = new string[] { "Aaaarrhhh!" },
        });

      // Costumes for the brother
      Costumes.Add(new Costume()
        {
          Name = "Brother",
          ImageName = "Brother",
          IsForBrother = true,
          SayTextBucket = new RandomBucket<string>().Add("I love candy!")
            .Add("Hi Sis!").Add("I need a costume!").Add("Where's my costume?"),
          ItemPickupTextTemplate = "Cool, #a# #item#!",
          ItemDropTextTemplate = "#This# #item# #is# boring!"
        });
      // The words between # marks in the item templates are left as they are here for whatever
      // fills in the item text, and "\n" forces a line break in the popup.
      Costumes.Add(new Costume()
        {
          Name = "Ghost",
          PeabodyName = "Pile of Laundry",
          ImageName = "BrotherGhost",
          IsForBrother = true,
          SayTextBucket = new RandomBucket<string>().Add("Boo!")
            .Add("Oooooo!").Add("Moooaan!").Add("Did I scare you?"),
          ItemPickupTextTemplate = "Oooh, #a# #item#!",
          ItemDropTextTemplate = "Begone, foul #item#!",
          Conversation = new string[] { "ooOOOoooaaah!", "Very scary..." }
        });
      Costumes.Add(new Costume()
        {
          Name = "Bandit",
          PeabodyName = "Handyman",
          ImageName = "BrotherBandit",
          IsForBrother = true,
          SayTextBucket = new RandomBucket<string>().Add("Bang!")
            .Add("Stick 'em Up!").Add("Bang, bang, bang!")
            .Add("Hand over the loot!").Add("Howdy, pardner!"),
          ItemPickupTextTemplate = "I'm gonna\ntake #this# here #item#!",
          ItemDropTextTemplate = "Got no more use\nfor #this# #item#!",
          Conversation = new string[] { "Gimme what you got!", "I surrender!" }
        });
      Costumes.Add(new Costume()
        {
          Name = "Caped Crusader",
          PeabodyName = "Ballet Dancer",
          ImageName = "BrotherCrusader",
          IsForBrother = true,
          SayTextBucket = new RandomBucket<string>()
            .Add("I will save the day!").Add("Never fear,\nI am here!")
            .Add("Damsel, are you\nin distress!")
            .Add("Onward, to victory!"),
          ItemPickupTextTemplate = "I take #this# #item#\nin the name of Justice!",
          ItemDropTextTemplate = "#This# #item# has\nserved it's purpose!",
          Conversation = new string[] 
          { 
            "I'm Batman!", "Batman doesn't have a\nhigh, squeaky voice...",
            "I'M BATMAN!", "Try again after you\nhit puberty..."
          }
        });
    }

    // Load a costume by name
    public static Costume GetCostume(string name)
    {
      // This is a linear scan with an exact, case-sensitive match. The first costume with that
      // Name wins, so names need to stay unique.
      foreach (Costume costume in Costumes) 
      {
        if (costume.Name == name)
          return costume;
      }
      // An unknown or null name gives null, and callers have to handle that.
      return null;
    }

    // The name of the picture for the costume
    public string ImageName { get; set; }

    // Is this costume for the sister or the brother?
    public bool IsForBrother { get; set; }

    // The name of the costume
    public string Name { get; set; }

    // An alternate name for the costume
    public string PeabodyName { get; set; }

    // A bucket of text that we'll pop up
    public RandomBucket<string> SayTextBucket { get; set; }

    // Text that we'll pop up when you pick something up
    public string ItemPickupTextTemplate { get; set; }

    // Text that we'll pop up when you drop something
    public string ItemDropTextTemplate { get; set; }

    // Conversation to have if you talk to something
    public string[] Conversation { get; set; }

    // A message to put up when you view a mirror...
    public string MirrorText { get; set; }

    // Method to put this costume on
    public void PutOn()
    {
      // Each character saves under its own key, so dressing one never changes the other's saved
      // costume.
      if (IsForBrother)
      {
        Brother.Instance.Costume = this;
        Brother.Instance.Animation = new CostumeAnimation(this);
        Brother.Instance.ItemPickupTextTemplate = ItemPickupTextTemplate;
        Brother.Instance.ItemDropTextTemplate = ItemDropTextTemplate;
        Brother.Instance.SayTextBucket = SayTextBucket;
        // The saved value is Name, the same string GetCostume compares, so renaming a costume
        // changes which saved strings match.
        PixSaveState.SetString("BrotherCostume", Name);
      }
      else
      {
        InGame.Instance.Player.Costume = this;
        InGame.Instance.Player.Animation = new CostumeAnimation(this);
        PixSaveState.SetString("GirlCostume", Name);
      }
    }
  }
}
