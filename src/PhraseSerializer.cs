/*
 * Turns phrases into PhraseDto objects in list order and hands that list to the injected general
 * serializer, returning its string output.
 */
using System.Collections.Generic;

namespace CoreNS
{
    public class PhraseSerializer : IPhraseSerializer
    {
        private const char SEPARATOR = '|';
        private ISerializer serializer;
        public PhraseSerializer(ISerializer serializer)
        {
            this.serializer = serializer;
        }
        public string Serialize(List<IPhrase> phrases)
        {
            List<PhraseDto> dtos = new List<PhraseDto>();
            phrases.ForEach(delegate (IPhrase phrase)
            {
                // Each DTO captures the phrase's name and active state as they are at this moment.
                dtos.Add(new PhraseDto(phrase));
            });

            return this.serializer.Serialize(dtos);
        }
    }
}
