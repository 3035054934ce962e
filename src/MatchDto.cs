/*
 * Serializable record of one match: its id, its timestamps as strings, its config, finish info,
 * venue, player ids and state. The constructor creates every nested object and the id list, so a
 * default instance has no null members. Deserialized data may still replace them.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class MatchDto
    {
        //---------------------------------------
        // Properties
        //---------------------------------------

        public string id { get; set; }

        public string createdAt { get; set; }

        public string closedAt { get; set; }

        public MatchConfigDto matchConfig { get; set; }

        public MatchFinishInfoDto matchFinishInfo { get; set; }

        public VenueDto venue { get; set; }

        public List<string> playerIds { get; set; }

        public MatchStateDto state { get; set; }

        //---------------------------------------
        // Constructor
        //---------------------------------------
        public MatchDto()
        {
            matchConfig = new MatchConfigDto();
            venue = new VenueDto();
            playerIds = new List<string>();
            state = new MatchStateDto();
            matchFinishInfo = new MatchFinishInfoDto();
        }

    }
}
