/*
 * Constructing one passes the caller's file and line to Fx.Attn, even before it is thrown.
 */
using System;
using System.Runtime.CompilerServices;

namespace TeltaNor
{
    public class AttnException : Exception
    {
        public AttnException([CallerFilePath] string sFile = "", [CallerLineNumber] int nLine = 0) : base("DEVELOPER") { Fx.Attn(sFile, nLine); }
    }
}
