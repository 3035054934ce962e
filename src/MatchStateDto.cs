/*
 * Serializable match state string; MatchInfo treats exactly "OPEN" as open and anything else,
 * including the empty default, as closed.
 */
namespace CoreNS
{
    public class MatchStateDto
    {
        //---------------------------------------
        // Properties
        //---------------------------------------

        public string state {get;set;}

        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchStateDto()
        {
            state = string.Empty;
        }

    }
}
