/*
 * Installs an instrument object built from a table of fixed values as the link that the command
 * handlers call. It then passes each non-blank line of standard input to ScpiHost.Execute and
 * prints any non-empty answer, stopping at end of input.
 */
using System;
using System.Collections.Generic;

using RemoteKernel;

/// <summary>
/// Hands the instrument stand-in to RemoteStandalone.DotNetLink and prints the answer of each
/// SCPI line read from standard input.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        // This is set before the loop because the handlers reach the instrument only through
        // RemoteStandalone.DotNetLink.
        RemoteStandalone.DotNetLink = Instrument.Create(new Dictionary<string, object>
        {
            ["IDN"] = "Instrument stand-in,Remote kernel,0,1.0",
            ["TST"] = "0",
            ["FETC_SUMM_EVM_ALL_AVER"] = 0.0125,
            ["FETC_SUMM_EVM_ALL_MAX"] = 0.0180,
            ["FETC_SUMM_EVM_ALL_MIN"] = 0.0090,
            ["FETC_SUMM_MER_ALL_AVER"] = 38.1,
            ["FETC_SUMM_POW_AVER"] = -10.2,
            ["FETC_SUMM_FERR_AVER"] = 12.5,
            ["FETC_SUMM_IQOF_AVER"] = -45.3,
            ["FETC_SUMM_GIMB_AVER"] = 0.02,
            ["FETC_SUMM_QUAD_AVER"] = 0.01,
            ["FETC_SUMM_SERR_AVER"] = 0.3,
            ["FETC_SUMM_CRES_AVER"] = 0.001,
            ["TRAC_DAT"] = new double[] { -20.5, -21.25, -19.75, -22 },
        });
        string line;
        // ReadLine returns null at end of input, which ends the loop and the program.
        while ((line = Console.ReadLine()) != null)
        {
            // Lines of only whitespace never reach Execute.
            if (line.Trim().Length == 0)
                continue;
            string answer = ScpiHost.Execute(line);
            // An empty answer writes no line.
            if (answer.Length != 0)
                Console.WriteLine(answer);
        }
    }
}
