/*
 * Carries a validity flag that stays false unless set by the constructor or by a handler writing
 * the public field.
 */
using System;

namespace NormeTor.Caltaro.API
{
    public class CheckDataEventArgs: EventArgs
    {
        public bool IsValidData;



        public CheckDataEventArgs()
        { }

        public CheckDataEventArgs(bool isValidData)
        {
            IsValidData = isValidData;
        }

    }
}
