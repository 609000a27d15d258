// Stand-in for Boo's Boo.Lang.Hash: the Boo language's hash literal type, a Hashtable keyed by any object.
using System.Collections;

namespace Boo.Lang
{
    public class Hash : Hashtable
    {
    }
}
