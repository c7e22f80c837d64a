using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
    /// <summary>
    /// Arguments class
    /// </summary>
    public class Arguments
    {
        // Variables
        private StringDictionary Parameters;

        // Constructor
        public Arguments(string[] Args)
        {
            // StringDictionary keys are case-insensitive, so "-Name" and "-name" are the same
            // parameter, and only the first value seen for it is kept.
            Parameters = new StringDictionary();
            // Only a leading "-" or "--" is split off, so a value that itself starts with a dash,
            // such as "-5", is read as a new parameter named "5".
            Regex Spliter = new Regex(@"^-{1,2}",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips one optional quote from each end: "'nice'" gives nice, and "\"a b\"" gives a
            // b.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string Parameter = null;
            string[] Parts;

            // Valid parameters forms:
            // {-,--}param{ }((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 -param3 'nice'
            foreach (string Txt in Args)
            {
                // Look for new parameters (- or --)
                Parts = Spliter.Split(Txt, 3);

                // A token with no leading dash splits into one part; "-name" or "--name" splits
                // into an empty string and "name".
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // A repeated parameter keeps its first value, and later values are
                            // dropped.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");

                                Parameters.Add(Parameter, Parts[0]);
                            }
                            // Cleared so that a second bare token is skipped rather than taken as
                            // another value.
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        // The name waits here until the next token shows whether it has a value or
                        // is a flag.
                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                // For "-a -b", this sets b to "true", just as the loop did for a.
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }

        // Retrieve a parameter value if it exists 
        // (C# indexer property)
        public string this[string Param]
        {
            get
            {
                // Returns null for a parameter that was never given, so callers test for null.
                return (Parameters[Param]);
            }
        }
    }
}
