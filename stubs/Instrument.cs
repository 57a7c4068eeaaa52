// Stand-in for the measurement application behind SCPILink: a settings table keyed by the member
// name without its Q__/S__ prefix. S__X stores its value, S__RST and S__SYST_PRES clear the table,
// other actions succeed; Q__X gives the stored value and true, or false when there is none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

using RemoteKernel;

public class Instrument : DispatchProxy
{
    private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

    /// <summary>
    /// The Suffix of the last call.
    /// </summary>
    public int[] LastSuffix { get; private set; }

    public static SCPILink Create(IDictionary<string, object> preset)
    {
        SCPILink link = DispatchProxy.Create<SCPILink, Instrument>();
        foreach (KeyValuePair<string, object> entry in preset)
            ((Instrument)(object)link).settings[entry.Key] = entry.Value;
        return link;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        ParameterInfo[] parameters = targetMethod.GetParameters();
        int suffix = Array.FindIndex(parameters, parameter => parameter.Name == "Suffix");
        LastSuffix = (int[])args[suffix];
        string key = targetMethod.Name.Substring(3);
        if (targetMethod.Name == "getDataFormat")
        {
            args[0] = !(settings.TryGetValue("FORM_DAT", out object format) && Convert.ToInt32(format, CultureInfo.InvariantCulture) == (int)_CHARCONST.IEC_CM_AUTO_REAL);
            return true;
        }
        if (targetMethod.Name.StartsWith("Q__", StringComparison.Ordinal))
        {
            if (!settings.TryGetValue(key, out object value))
                return false;
            Type type = parameters[0].ParameterType.GetElementType();
            args[0] = type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return true;
        }
        if (key == "RST" || key == "SYST_PRES")
            settings.Clear();
        else if (suffix > 0)
            settings[key] = args[0];
        return true;
    }
}
