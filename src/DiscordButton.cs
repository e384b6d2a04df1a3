/*
 * Opens a fixed external invite link whenever Show is called.
 */
using UnityEngine;

public class DiscordButton : MonoBehaviour
{

  public void Show()
  {
    Application.OpenURL("https://discord.gg/exampleinvite");
  }

}
