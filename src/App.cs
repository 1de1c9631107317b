/*
 * What the whole app shares: the forms that take translated texts, and the debug output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms { get; } = new List<Form>();

        public static void Debug(string message, string tag)
        {
            Console.Error.WriteLine(message);
        }
    }
}
