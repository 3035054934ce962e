/*
 * Serializable outcome of a finished match: results keyed by string, flags for processed, invalid
 * and cheat, and name lists of offline players and of players who reached the daily points
 * maximum. The constructor starts every flag false and every collection empty.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchFinishInfoDto
    {
        //---------------------------------------
        // Properties
        //---------------------------------------

        public Dictionary<string, MatchResultDto> results {get;set;}

        public bool isProcessed {get;set;} 

        public bool isInvalid {get;set;} 

        public bool isCheat {get;set;} 

        public List<string> offlinePlayerNames {get;set;} 

        public List<string> maxDailyPointsReachedNames {get;set;} 



        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchFinishInfoDto()
        {
            isProcessed = false;
            isInvalid = false;
            isCheat = false;
            results = new Dictionary<string, MatchResultDto>();
            offlinePlayerNames = new List<string>();
            maxDailyPointsReachedNames = new List<string>();
        }

    }
}
