// Stand-in for the instrument's SCPI parser, the host that calls the sink: it parses one command
// line into a CommandExecutionData on the heap, runs it through ExecuteCommandContext and reads
// the answer from its output buffer. The output buffer is a heap block: offset 0 the 32-bit data
// address, 4 the length, 8 the capacity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

internal unsafe partial class Module1
{
    internal static void AppendOutput(IRSScpiOutputBuffer* buffer, sbyte* data, int size)
    {
        int length = *(int*)((nint)buffer + 4);
        int capacity = *(int*)((nint)buffer + 8);
        if (length + size > capacity)
        {
            capacity = Math.Max(2 * capacity, length + size);
            byte* grown = (byte*)@new((uint)capacity);
            Buffer.MemoryCopy((void*)*(int*)buffer, grown, length, length);
            delete((void*)*(int*)buffer);
            *(int*)buffer = (int)grown;
            *(int*)((nint)buffer + 8) = capacity;
        }
        Buffer.MemoryCopy(data, (void*)(*(int*)buffer + length), size, size);
        *(int*)((nint)buffer + 4) = length + size;
    }
}

internal static unsafe class ScpiHost
{
    /// <summary>
    /// Runs one command line; returns the answer, "ERROR n" when the command set an error, or "".
    /// </summary>
    public static string Execute(string line)
    {
        List<nint> blocks = new List<nint>();
        byte* Allocate(int size)
        {
            byte* block = (byte*)Module1.@new((uint)size);
            blocks.Add((nint)block);
            return block;
        }
        byte* Text(string text)
        {
            byte* block = Allocate(text.Length + 1);
            Encoding.Latin1.GetBytes(text, new Span<byte>(block, text.Length));
            return block;
        }
        int* output = (int*)Allocate(12);
        try
        {
            line = line.Trim();
            int blank = line.IndexOfAny(new[] { ' ', '\t' });
            string header = (blank < 0 ? line : line.Substring(0, blank)).TrimStart(':').ToUpperInvariant();
            List<string> arguments = SplitArguments(blank < 0 ? "" : line.Substring(blank + 1));
            byte* command = Allocate(72);
            if (header.EndsWith('?'))
            {
                header = header.Substring(0, header.Length - 1);
                command[68] = 1;
            }
            int suffix = 1;
            string[] nodes = header.Split(':');
            for (int index = 0; index < nodes.Length; index++)
            {
                string node = nodes[index].TrimEnd("0123456789".ToCharArray());
                if (node.Length != nodes[index].Length && node.Length != 0)
                    suffix = int.Parse(nodes[index].Substring(node.Length), CultureInfo.InvariantCulture);
                nodes[index] = node;
            }
            *(int*)command = (int)Text(string.Join(":", nodes));
            *(int*)(command + 12) = 1;
            *(int*)(command + 16) = suffix;
            *(int*)(command + 24) = (int)output;
            *(int*)(command + 28) = arguments.Count;
            int* table = (int*)Allocate(12 * arguments.Count);
            *(int*)(command + 32) = (int)table;
            for (int index = 0; index < arguments.Count; index++)
            {
                string argument = arguments[index];
                int type = argument.Length == 0 ? 1 : argument[0] switch
                {
                    '\'' or '"' => 4,
                    '#' => 5,
                    '(' => 6,
                    '+' or '-' or '.' => 2,
                    _ => char.IsAsciiDigit(argument[0]) ? 2 : 3
                };
                if (type == 4)
                    argument = argument.Substring(1, Math.Max(0, argument.Length - 2));
                else if (type == 5)
                    argument = argument.Substring(Math.Min(argument.Length, argument.Length > 1 && char.IsAsciiDigit(argument[1]) ? 2 + argument[1] - '0' : 1));
                table[3 * index] = type;
                table[3 * index + 1] = (int)Text(argument);
                table[3 * index + 2] = argument.Length;
            }
            Module1.ExecuteCommandContext(null, (SymeRel.CScpiSinkFramework.CommandExecutionData*)command);
            short error = *(short*)(command + 8);
            if (error != 0)
                return "ERROR " + error.ToString(CultureInfo.InvariantCulture);
            return output[0] == 0 ? "" : Encoding.Latin1.GetString((byte*)output[0], output[1]);
        }
        finally
        {
            Module1.delete((void*)output[0]);
            foreach (nint block in blocks)
                Module1.delete((void*)block);
        }
    }

    /// <summary>
    /// Splits at commas outside quotes and trims each argument.
    /// </summary>
    private static List<string> SplitArguments(string text)
    {
        List<string> arguments = new List<string>();
        if (text.Trim().Length == 0)
            return arguments;
        char quote = '\0';
        int start = 0;
        for (int index = 0; index <= text.Length; index++)
        {
            if (index == text.Length || (text[index] == ',' && quote == '\0'))
            {
                arguments.Add(text.Substring(start, index - start).Trim());
                start = index + 1;
            }
            else if (text[index] == quote)
                quote = '\0';
            else if (quote == '\0' && (text[index] == '\'' || text[index] == '"'))
                quote = text[index];
        }
        return arguments;
    }
}
