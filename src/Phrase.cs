/*
 * A named phrase that can be switched on and off; every phrase starts active and stays so until
 * Deactivate is called.
 */
namespace CoreNS
{
    public class Phrase : IPhrase
    {
        private string name;
        private bool isActive;

        public Phrase(IPhraseSet phraseSet, int position)
        {
            // The name joins the owning set's name and the position, so a set named set_3 at
            // position 5 gives set_3_5, the form used as keys in PhraseAnswerMachine's table.
            this.name = phraseSet.Name + "_" + position;
            this.isActive = true;
        }
        public string Name
        {
            get
            {
                return this.name;
            }

        }

        public void Activate()
        {
            this.isActive = true;
        }

        public void Deactivate()
        {
            this.isActive = false;
        }

        public bool IsActive()
        {
            return this.isActive;
        }
    }
}
