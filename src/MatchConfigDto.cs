/*
 * Carries the list of mode entries for a match; MatchInfo reads index 0 as the players mode and
 * indexes 1 to 3 as game modes.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchConfigDto
    {
        //---------------------------------------
        // Properties
        //---------------------------------------

        public List<GameModeDto> modes;

        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchConfigDto()
        {
            modes = new List<GameModeDto>();
        }

    }
}
