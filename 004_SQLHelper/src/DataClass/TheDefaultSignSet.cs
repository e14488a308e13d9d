/*
 * A class with no state; its only member is an empty parameterless constructor.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace SQLHelper.DataClass
{
    public class TheDefaultSignSet
    {
        public TheDefaultSignSet()
        {
        }
    }
}
