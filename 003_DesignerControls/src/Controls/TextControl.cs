/*
 * Builds a wrapping TextBlock in code and binds its text, font, colour, alignment and weight to
 * same-named properties of the inherited DataContext, so changes the view model raises redraw it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Designer.Controls
{
    /// <summary>
    /// A text on the designer canvas; shows the TextControlViewModel set as its DataContext.
    /// </summary>
    public class TextControl : UserControl
    {
        public TextControl()
        {
            TextBlock block = new TextBlock();
            block.TextWrapping = TextWrapping.Wrap;
            // These bindings have no Source, so they resolve against the DataContext. A property
            // the context lacks leaves that TextBlock property at its default.
            block.SetBinding(TextBlock.TextProperty, new Binding("_Text"));
            block.SetBinding(TextBlock.FontFamilyProperty, new Binding("_FontFamily"));
            block.SetBinding(TextBlock.FontSizeProperty, new Binding("_FontSize"));
            block.SetBinding(TextBlock.ForegroundProperty, new Binding("_Foreground"));
            block.SetBinding(TextBlock.TextAlignmentProperty, new Binding("_Alignment"));
            block.SetBinding(TextBlock.FontWeightProperty, new Binding("_FontWeight"));
            Content = block;
        }
    }
}
