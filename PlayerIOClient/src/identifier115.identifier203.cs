/*
 * Holds a string, a list of identifier127 entries, two integers and a flag behind plain get and
 * set properties. There are no checks, and the defaults are only those of the field types: null
 * for the string and list, 0 for the numbers and false for the flag.
 */
namespace PlayerIOClient.Internal {
    public abstract partial class identifier115 {
        public partial class identifier203 : identifier1054 {
            private string text;
            public string identifier204 {
                get => text;
                set => text = value;
            }
            private System.Collections.Generic.List<identifier115.identifier127> entries;
            public System.Collections.Generic.List<identifier115.identifier127> identifier205 {
                get => entries;
                set => entries = value;
            }
            private int firstNumber;
            public int identifier206 {
                get => firstNumber;
                set => firstNumber = value;
            }
            private int secondNumber;
            public int identifier207 {
                get => secondNumber;
                set => secondNumber = value;
            }
            private bool flag;
            public bool identifier208 {
                get => flag;
                set => flag = value;
            }
        }
    }
}
