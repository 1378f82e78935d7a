/*
 * Declares an empty serializable class whose only member is a parameterless constructor.
 */
namespace UnityScript.Lang
{
    using System;

    [Serializable]
    public class UnityBuiltins
    {
        public UnityBuiltins()
        {
        }
    }
}
