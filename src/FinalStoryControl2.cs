using System;

/// <summary>
/// Game 2's final story: its pages show as StoryControl2's do, then a click on the last one goes to
/// game 2's menu. Unlike the opening story it leaves the music setting alone.
/// </summary>
[Serializable]
public class FinalStoryControl2 : StoryControl2 {

public override void Start(){

}
} // END FinalStoryControl2
