/*
 * Serializable match result that lists usernames by finishing position one to four, plus a status
 * string; every list starts empty.
 */
using System.Collections.Generic;

namespace CoreNS
{

    public class MatchResultDto
    {

        //---------------------------------------
        // Properties
        //---------------------------------------

        public List<string> firstPositionNames {get;set;} 

        public List<string> secondPositionNames {get;set;} 

        public List<string> thirdPositionNames {get;set;} 

        public List<string> fourthPositionNames {get;set;} 

        public string status {get;set;} 


        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchResultDto()
        {
            firstPositionNames = new List<string>();
            secondPositionNames = new List<string>();
            thirdPositionNames = new List<string>();
            fourthPositionNames = new List<string>();
            status = string.Empty;
        }

        //---------------------------------------
        // Methods
        //---------------------------------------
        public bool IsDraw()
        {
            // A draw means nobody is placed below first, however many names first holds. Example:
            // first [a, b] with the other lists empty is a draw, while first [a] and second [b] is
            // not. A result with every list empty also counts as a draw.
            return secondPositionNames.Count == 0 && thirdPositionNames.Count == 0 && 0 == fourthPositionNames.Count;
        }


    }
}
