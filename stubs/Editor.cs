// Stand-in for Visual Studio's text editor and text manager: plain classes that give the package a
// view over a WinForms TextBoxBase. The host makes a view active; commands read its selection and
// replace that range in the box.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualStudio.Editor;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;

namespace Microsoft.VisualStudio.TextManager.Interop
{
    /// <summary>
    /// The service type under which the host offers its IVsTextManager.
    /// </summary>
    public interface SVsTextManager
    {
    }

    public interface IVsTextManager
    {
        int GetActiveView(int fMustHaveFocus, IVsTextBuffer pBuffer, out IVsTextView ppView);
    }

    public interface IVsTextView
    {
    }

    public interface IVsTextBuffer
    {
    }

    public interface IVsUserData
    {
        int GetData(ref Guid riidKey, out object pvtData);
    }

    /// <summary>
    /// Hands out the view the host made active, or null when there is none.
    /// </summary>
    public class TextManager : IVsTextManager, SVsTextManager
    {
        public IVsTextView ActiveView { get; set; }

        /// <summary>
        /// This stub ignores fMustHaveFocus and pBuffer and returns 0 even when ActiveView is null.
        /// In Visual Studio, these arguments restrict the result to a focused view or to a view of
        /// the given buffer.
        /// </summary>
        public int GetActiveView(int fMustHaveFocus, IVsTextBuffer pBuffer, out IVsTextView ppView)
        {
            ppView = ActiveView;
            return 0;
        }
    }

    /// <summary>
    /// One editor over a text box: the view, its selection, its text and its buffer.
    /// </summary>
    public class TextBoxView : IVsTextView, IVsUserData, IWpfTextViewHost, IWpfTextView, ITextSelection, ITextSnapshot, ITextBuffer, ITextDataModel
    {
        private readonly TextBoxBase box;

        public TextBoxView(TextBoxBase box)
        {
            this.box = box;
        }

        public int GetData(ref Guid riidKey, out object pvtData)
        {
            pvtData = riidKey == DefGuidList.guidIWpfTextViewHost ? this : null;
            return pvtData == null ? -1 : 0;
        }

        public IWpfTextView TextView => this;
        public ITextSelection Selection => this;
        public ITextSnapshot TextSnapshot => this;
        public ITextDataModel TextDataModel => this;
        public ITextBuffer DocumentBuffer => this;
        public ITextBuffer TextBuffer => this;
        public PropertyCollection Properties { get; } = new PropertyCollection();

        public VirtualSnapshotPoint Start => new VirtualSnapshotPoint(new SnapshotPoint(this, box.SelectionStart));
        // Mono's SelectionLength counts a line break twice; the selected text has the true length.
        public VirtualSnapshotPoint End => new VirtualSnapshotPoint(new SnapshotPoint(this, box.SelectionStart + box.SelectedText.Length));
        public IList<SnapshotSpan> SelectedSpans => new[] { new SnapshotSpan(Start.Position, End.Position) };

        public string GetText() => box.Text;

        public void Replace(SnapshotSpan replaceSpan, string text)
        {
            string old = box.Text;
            box.Text = old.Substring(0, replaceSpan.Start) + text + old.Substring(replaceSpan.End);
            box.Select(replaceSpan.Start, text.Length);
        }
    }
}

namespace Microsoft.VisualStudio.Editor
{
    public static class DefGuidList
    {
        public static readonly Guid guidIWpfTextViewHost = new Guid("8C40265E-9FDB-4F54-A0FD-EBB72B7D0476");
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    public interface IWpfTextViewHost
    {
        IWpfTextView TextView { get; }
    }

    public interface IWpfTextView
    {
        ITextSelection Selection { get; }
        ITextSnapshot TextSnapshot { get; }
        ITextDataModel TextDataModel { get; }
    }

    public interface ITextSelection
    {
        VirtualSnapshotPoint Start { get; }
        VirtualSnapshotPoint End { get; }
        IList<SnapshotSpan> SelectedSpans { get; }
    }

    public interface ITextDataModel
    {
        ITextBuffer DocumentBuffer { get; }
    }
}

namespace Microsoft.VisualStudio.Text
{
    public interface ITextSnapshot
    {
        ITextBuffer TextBuffer { get; }
        string GetText();
    }

    public interface ITextBuffer
    {
        PropertyCollection Properties { get; }
        void Replace(SnapshotSpan replaceSpan, string text);
    }

    public interface ITextDocument
    {
        string FilePath { get; }
    }

    public class PropertyCollection
    {
        private readonly Dictionary<object, object> properties = new Dictionary<object, object>();

        /// <summary>
        /// Nothing can be added to this stub's collection, so TryGetProperty always returns false.
        /// The editor's PropertyCollection also has AddProperty and related members for filling it.
        /// </summary>
        public bool TryGetProperty<TProperty>(object key, out TProperty property)
        {
            object value;
            bool found = properties.TryGetValue(key, out value);
            property = found ? (TProperty)value : default(TProperty);
            return found;
        }
    }

    public struct SnapshotPoint
    {
        public SnapshotPoint(ITextSnapshot snapshot, int position)
        {
            Snapshot = snapshot;
            Position = position;
        }

        public ITextSnapshot Snapshot { get; }
        public int Position { get; }
    }

    public struct VirtualSnapshotPoint
    {
        public VirtualSnapshotPoint(SnapshotPoint position)
        {
            Position = position;
        }

        public SnapshotPoint Position { get; }
    }

    public struct SnapshotSpan
    {
        /// <summary>
        /// This stub checks nothing and keeps Start and End as ints. The editor's SnapshotSpan
        /// holds SnapshotPoints and throws when the points belong to different snapshots or when
        /// end comes before start.
        /// </summary>
        public SnapshotSpan(SnapshotPoint start, SnapshotPoint end)
        {
            Snapshot = start.Snapshot;
            Start = start.Position;
            End = end.Position;
        }

        public ITextSnapshot Snapshot { get; }
        public int Start { get; }
        public int End { get; }

        public string GetText() => Snapshot.GetText().Substring(Start, End - Start);
    }
}

// src/ names these namespaces in its usings but calls nothing from them.
namespace Microsoft.VisualStudio.OLE.Interop { internal static class Namespace { } }
namespace Microsoft.VisualStudio.Text.Adornments { internal static class Namespace { } }
namespace Microsoft.VisualStudio.Text.Operations { internal static class Namespace { } }
namespace Microsoft.VisualStudio.Language.Intellisense { internal static class Namespace { } }
