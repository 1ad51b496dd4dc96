// Stand-in of the host ERP's Soneta.Business.UI namespace, written for this project:
// the form elements the add-on builds hold what is set on them.
using System;
using System.Collections.Generic;

namespace Soneta.Business.UI
{
    public abstract class UIElement
    {
        public string Width { get; set; }
        public string CaptionHtml { get; set; }
    }

    public abstract class ContainerElement : UIElement
    {
        public List<UIElement> Elements { get; } = new List<UIElement>();
    }

    public class GroupContainer : ContainerElement { }

    /// <summary>Includes a form description read from the add-on's resources.</summary>
    public class IncludeContainer : UIElement
    {
        public string Source { get; set; }
    }

    public class GridElement : ContainerElement
    {
        public string EditValue { get; set; }
        public string FocusedValue { get; set; }
        public string IsReadOnly { get; set; }
        public bool EditInPlace { get; set; }
    }

    public enum AggregationType { None, Sum, Count, Average }

    public class FieldElement : UIElement
    {
        public string EditValue { get; set; }
        public AggregationType Footer { get; set; }
    }

    /// <summary>A question shown to the user; the yes-handler runs when the user confirms.</summary>
    public class MessageBoxInformation
    {
        public MessageBoxInformation(string caption) { Caption = caption; }
        public string Caption { get; }
        public string Text { get; set; }
        public Func<object> YesHandler { get; set; }
    }
}
