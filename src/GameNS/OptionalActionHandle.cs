/*
 * Adds nothing to NullOptionalActionHandle; the constructor only calls the base.
 */
using UnityEngine;
using CoreNS;

namespace GameNS
{
    public class OptionalActionHandle : NullOptionalActionHandle
    {
        public OptionalActionHandle() : base()
        {

        }
    }
}
