/*
 * Empty result type for a share; it carries no data.
 */
namespace CoreNS
{
  public class FacebookShareResult
  {
    public FacebookShareResult() {}
  }
}
