/*
 * Flattens a phrase into two short serialized fields: n holds the name, and a holds 1 for active
 * or 0 for inactive.
 */
namespace CoreNS
{
    public class PhraseDto
    {
        public PhraseDto()
        {
        }

        public PhraseDto(IPhrase phrase)
        {
            this.n = phrase.Name;
            if (phrase.IsActive())
            {
                this.a = 1;
            }
            else
            {
                this.a = 0;
            }
        }
        public string n { get; set; }
        public int a { get; set; }

        public string GetName()
        {
            return this.n;
        }

        public bool IsActive()
        {
            // Only a value of exactly 1 counts as active, so an unset a reads as inactive.
            return this.a == 1;
        }
    }
}
