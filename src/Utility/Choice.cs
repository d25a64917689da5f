/*
 * Pairs a display string with an integer value for list binding, and DisplayMember and ValueMember
 * name those two properties. GetChoices builds the choices from a sorted map, and GetChoiceByValue
 * looks one up.
 */
using System.Collections.Generic;
using System.Linq;

namespace LANNOLOR.Flooding.GUI.Utility
{
    public class Choice
    {
        public string Name { get; private set; }
        
        public int Value { get; private set; }
        
        public const string DisplayMember = "Name";
        
        public const string ValueMember = "Value";

        public Choice(string name,int value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Null input gives an empty list. The order follows the SortedList keys, so {2:"B", 1:"A"}
        /// yields A(1), then B(2).
        /// </summary>
        public static List<Choice> GetChoices(SortedList<int, string> valueStrings)
        {
            if (valueStrings == null)
                return new List<Choice>();
            List<Choice> ret = new List<Choice>();

            for (int i = 0; i< valueStrings.Count ; i++)
            {
                ret.Add(new Choice(valueStrings.Values[i], valueStrings.Keys[i]));
            }
            return ret;
        }

        public static Choice GetChoiceByValue(List<Choice> choices, int value)
        {
            // Returns the first match, or null when no choice has the value.
            return choices.FirstOrDefault(choice => choice.Value == value);
        }
    }
}
