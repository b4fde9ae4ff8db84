/*
 * Hands out a new CCYPDBDataContext every time the static db property is read.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace WelmeTra
{
    public class CCYPDBM
    {
        public static CCYPDBDataContext db
        {
            get { return new CCYPDBDataContext(); }
        }
    }
}
