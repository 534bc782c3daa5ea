/*
 * Device class chosen for the nls-mt90 model: it keeps the identifier logic of
 * NLSMT_66_MobileComputer but reports no arrow, full or numeric keyboard.
 */
using Cleverence;

namespace CallaTia
{
    public class NLSMT_90_MobileComputer : NLSMT_66_MobileComputer
    {
        public NLSMT_90_MobileComputer() : base() 
        {
            Log.Write(" NLSMT_90_MobileComputer Ctor", Log.LogType.Debug);
        }

        public override bool HasArrows => false;
        public override bool HasKeyboard => false;
        public override bool HasNumericKeyboard => false;
    }
}
