/*
 * Base for match status snapshots; it carries the name of the turn player, tagged SfsConvert("B").
 */
using Sfs2X.Entities.Data;

namespace CoreNS
{
    public abstract class MatchStatusBase : IMatchStatus
    {
        protected MatchStatusBase()
        {
        }

        [SfsConvert("B")]
        public string turnPlayerName { get; set; }
    }
}
