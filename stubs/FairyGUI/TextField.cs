// Stand-in for FairyGUI's text display (FairyGUI): TextField lays text out with fixed glyph sizes, renders nothing.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace FairyGUI
{
    public enum AlignType { }

    public enum VertAlignType { }

    public enum AutoSizeType { Both, Height }

    public class TextFormat
    {
        public int size = 12;
        public int lineSpacing = 3;
        public int letterSpacing;
    }

    public class VertexBuffer
    {
    }

    public class TextField : DisplayObject
    {
        public struct LineInfo
        {
            public float width, height, y;
            public int charIndex, charCount;
        }

        public struct CharPosition
        {
            public int charIndex, lineIndex;
            public float offsetX;
        }

        string _text = "";
        bool html, changed = true, charPositionSupport;
        readonly List<LineInfo> _lines = new List<LineInfo>();
        readonly List<CharPosition> _charPositions = new List<CharPosition>();
        readonly List<Utils.HtmlElement> _htmlElements = new List<Utils.HtmlElement>();
        TextFormat _textFormat = new TextFormat();
        AutoSizeType _autoSize = AutoSizeType.Both;
        bool _wordWrap, _singleLine;
        int _maxWidth;
        float _textWidth, _textHeight;

        public TextField()
        {
            graphics = new NGraphics();
        }

        public TextFormat textFormat { get { return _textFormat; } set { _textFormat = value; changed = true; } }
        public AlignType align { get; set; }
        public VertAlignType verticalAlign { get; set; }
        public string text { get { return _text; } set { _text = value ?? ""; html = false; changed = true; } }
        public string htmlText { get { return _text; } set { _text = value ?? ""; html = true; changed = true; } }
        /// <summary>
        /// HTML tags are only cut out with a regex and no markup is parsed, so htmlElements stays
        /// empty, unlike FairyGUI, which parses the markup into those elements.
        /// </summary>
        public string parsedText { get { return html ? Regex.Replace(_text, "<[^>]*>", "") : _text; } }
        public AutoSizeType autoSize { get { return _autoSize; } set { _autoSize = value; changed = true; } }
        public bool wordWrap { get { return _wordWrap; } set { _wordWrap = value; changed = true; } }
        public bool singleLine { get { return _singleLine; } set { _singleLine = value; changed = true; } }
        public int maxWidth { get { return _maxWidth; } set { _maxWidth = value; changed = true; } }
        public int stroke { get; set; }
        public Color strokeColor { get; set; }
        public Vector2 shadowOffset { get; set; }
        public float textWidth { get { Redraw(); return _textWidth; } }
        public float textHeight { get { Redraw(); return _textHeight; } }
        public List<LineInfo> lines { get { Redraw(); return _lines; } }
        public List<CharPosition> charPositions { get { Redraw(); return _charPositions; } }
        public List<Utils.HtmlElement> htmlElements { get { return _htmlElements; } }
        public RichTextField richTextField { get; internal set; }

        public override void SetSize(float wv, float hv)
        {
            base.SetSize(wv, hv);
            changed = true;
        }

        public void EnableCharPositionSupport()
        {
            charPositionSupport = true;
            changed = true;
        }

        public bool HasCharacter(char ch)
        {
            // Any non-control character counts as present here, where FairyGUI asks the text's
            // font whether it has the glyph.
            return !char.IsControl(ch);
        }

        public override void EnsureSizeCorrect()
        {
            Redraw();
        }

        public override void Update(UpdateContext context)
        {
            Redraw();
        }

        /// <summary>
        /// Empty in this stub, so no mesh is built, where FairyGUI fills the buffer with a quad for
        /// each glyph.
        /// </summary>
        public void OnPopulateMesh(VertexBuffer vb)
        {
        }

        float Advance(char ch)
        {
            return (ch >= 0x2E80 ? _textFormat.size : _textFormat.size * 0.5f) + _textFormat.letterSpacing;
        }

        // Lays the text out again if it changed: a CJK glyph is size wide, any other half of it; lines break
        // at '\n' and, with wordWrap, where the next glyph would pass the width.
        public bool Redraw()
        {
            if (!changed) return false;
            changed = false;
            _lines.Clear();
            _charPositions.Clear();
            string s = parsedText;
            if (_singleLine) s = s.Replace("\n", " ");
            float limit = _wordWrap && _autoSize != AutoSizeType.Both ? width : _maxWidth > 0 ? _maxWidth : float.MaxValue;
            float lineHeight = _textFormat.size, cx = 0, y = 0, maxW = 0;
            int start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                bool end = i == s.Length || s[i] == '\n';
                float adv = end ? 0 : Advance(s[i]);
                if (end || (cx + adv > limit && i > start))
                {
                    _lines.Add(new LineInfo { width = cx, height = lineHeight, y = y, charIndex = start, charCount = i - start });
                    maxW = Mathf.Max(maxW, cx);
                    y += lineHeight + _textFormat.lineSpacing;
                    cx = 0;
                    start = end ? i + 1 : i;
                    if (end) continue;
                }
                if (charPositionSupport) _charPositions.Add(new CharPosition { charIndex = i, lineIndex = _lines.Count, offsetX = cx });
                cx += adv;
            }
            _textWidth = maxW;
            _textHeight = _lines.Count * lineHeight + (_lines.Count - 1) * _textFormat.lineSpacing;
            if (_autoSize == AutoSizeType.Both) base.SetSize(_textWidth, _textHeight);
            else if (_autoSize == AutoSizeType.Height) base.SetSize(width, _textHeight);
            return true;
        }

        public void GetLinesShape(int startLine, float startCharX, int endLine, float endCharX, bool clipped, List<Rect> resultRects)
        {
            List<LineInfo> all = lines;
            for (int i = startLine; i <= endLine && i < all.Count; i++)
            {
                LineInfo line = all[i];
                float x0 = i == startLine ? startCharX : 0, x1 = i == endLine ? endCharX : line.width;
                if (clipped) x1 = Mathf.Min(x1, width);
                resultRects.Add(new Rect(x0, line.y, x1 - x0, line.height));
            }
        }
    }

    public class RichTextField : Container
    {
        public RichTextField()
        {
            textField = new TextField();
            textField.richTextField = this;
            AddChild(textField);
        }

        public TextField textField { get; private set; }
    }
}

namespace FairyGUI.Utils
{
    public class HtmlElement
    {
    }

    public class ByteBuffer
    {
        public byte[] buffer;

        public ByteBuffer(byte[] data)
        {
            buffer = data;
        }
    }
}
