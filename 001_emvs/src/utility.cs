/*
 * Reports whether a status string allows modification; only the exact codes "0", "1", "5" and "6"
 * return true.
 */
using System;

namespace com.obvolor.cusdeci.addon.emvs
{
    public class utility
    {
        public static Boolean CanModify(String status) {

            switch (status) { 
                case "0": {return true;}
                case "1": {return true;}
                case "6": {return true;}
                case "5": {return true;}
                // Any other string, including null or empty, returns false.
                default: { return false; }
            }
            
        }
    }
}
