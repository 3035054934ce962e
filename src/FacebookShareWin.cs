/*
 * Share action whose Action property always yields the string "win".
 */
using System;

namespace CoreNS
{
  public class FacebookShareWin : FacebookShareAction
  {
    public FacebookShareWin() {}

    public string Action
    {
      get
      {
        return "win";
      }
    }
  }
}
