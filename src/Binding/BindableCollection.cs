using System.Collections.Generic;
using System.ComponentModel;

namespace Binding
{
    /// <summary>
    /// A binding list over the list it is given: the grid shows and edits that list's own entries.
    /// </summary>
    public class BindableCollection<T> : BindingList<T>
    {
        public BindableCollection(List<T> list) : base(list)
        {
        }
    }
}
