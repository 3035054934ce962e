/*
 * Optional action tagged __MRU__; its event is bound to OnMatchRelationshipUpdateCommand.
 */
namespace CoreNS {
    public class MatchRelationshipUpdated : ActionBase {
        public const string TYPE = "__MRU__";
        public MatchRelationshipUpdated() {
            Type = TYPE;
        }
    }
}
