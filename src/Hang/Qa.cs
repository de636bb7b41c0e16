/*
 * Static helpers that read values out of the document's XML nodes. They cover attribute lookups
 * with fixed fallbacks and a direct-child search. They also read fill brushes, and read shape
 * sizes and margins, scaling each raw value with tatf.gIntModi. Two more map text-wrap names and
 * paper sizes to labels. The static landCurr is read directly by constructors in other classes, so
 * it must be set before they run.
 */
using System;
using System.Xml;
using Scri;
using AxHWPCONTROLLib;
using WELTERIX;

namespace WELTERIX.Hang
{
    public class Qa
    {
        public static XmlNode noCharCurr;
        /// <summary>
        /// The land being parsed; the USentence, VBorderfill, VCell and VFigure constructors
        /// dereference it without a null check.
        /// </summary>
        public static VLand0 landCurr;
        /// <summary>
        /// fill-brush를 읽는다.
        /// </summary>
        public static VFill gcaFillbrush(XmlNode _noFillbrush)
        {
            // A null node gives null, while a node with neither WINDOWBRUSH nor GRADATION gives an
            // empty VFill.
            if(_noFillbrush == null) return null;

            VFill caFillback = new VFill();

            // A WINDOWBRUSH child takes precedence, and GRADATION is only looked at when it is
            // absent.
            XmlNode no = _noFillbrush["WINDOWBRUSH"];
            if (no != null)
            {
                caFillback.Add(tatf.gColor(gnColoAttri(no, "FaceColor")));
            }
            else
            {
                XmlNode no1 = _noFillbrush["GRADATION"];
                if(no1 != null)
                {
                    // Entries go in as Type, Angle and then color, so readers index the result by
                    // position. A missing attribute adds null in its slot.
                    string sAttr = gsAttri(no1, "Type"); caFillback.Add(sAttr);
                    sAttr = gsAttri(no1, "Angle"); caFillback.Add(sAttr);
                    XmlNode no2 = no1["COLOR"];
                    if(no2 != null)
                    {
                        caFillback.Add(tatf.gColor(gnColoAttri(no2, "Value")));
                    }
                }
            }
            return caFillback;
        }
        /// <summary>
        /// Shapeobject로부터 폭과 길이를 읽는다.
        /// </summary>
        public static string gsSizeShape(XmlNode _noShapeobject)
        {
            // Width and Height are each scaled by the same factor through tatf.gIntModi. A missing
            // attribute comes back from gnAttri as -1 and is scaled as such. The result reads like
            // "W x H".
            XmlElement mSz = (XmlElement)_noShapeobject["SIZE"];
            int nn = gnAttri(mSz, "Width");
            nn = tatf.gIntModi(nn, 0.00352777777);
            int mm = gnAttri(mSz, "Height");
            mm = tatf.gIntModi(mm, 0.00352777777);
            return string.Format("{0:D} x {1:D}", nn, mm);
        }
        /// <summary>
        /// Does the same reading as gsSizeShape but stores the two scaled values in the caller's
        /// tSize instead of formatting them.
        /// </summary>
        public static void gSzShape(XmlNode _noShapeobject, ref tSize _tsz)
        {
            XmlNode mSz = _noShapeobject["SIZE"];
            _tsz.www = gnAttri(mSz, "Width");
            _tsz.www = tatf.gIntModi(_tsz.www, 0.00352777777);

            _tsz.hhh = gnAttri(mSz, "Height");
            _tsz.hhh = tatf.gIntModi(_tsz.hhh, 0.00352777777);
        }
        /// <summary>
        /// 본문으로부터 상하좌우여백을 읽는다.
        /// </summary>
        public static TRect gRectOutsider(XmlNode _no)
        {
            // A null node gives null. Each side goes through the same scaling as the shape size,
            // and TRect receives them in left, top, right, bottom order, which differs from the
            // order they are read.
            if (_no == null) return null;
            int nLeft = gnAttri(_no, "Left");
            nLeft = tatf.gIntModi(nLeft, 0.00352777777);

            int nRight = gnAttri(_no, "Right");
            nRight = tatf.gIntModi(nRight, 0.00352777777);

            int nTop = gnAttri(_no, "Top");
            nTop = tatf.gIntModi(nTop, 0.00352777777);

            int nBottom = gnAttri(_no, "Bottom");
            nBottom = tatf.gIntModi(nBottom, 0.00352777777);

            return new TRect(nLeft, nTop, nRight, nBottom);
        }
        /// <summary>
        /// _s라는 이름을 가진 자식 노드를 찾는다.
        /// </summary>
        public static XmlNode gNodeDaug(XmlNode _nod, string _s)
        {
            // Searches direct children only and returns the first whose Name matches exactly,
            // using ordinal string comparison.
            foreach (XmlNode nodeChild in _nod)
            {
                if (nodeChild.Name == _s) return nodeChild;
            }
            return null;     // There is no node named _s.
        }
        /// <summary>
        /// _s로 주어진 Attribute의 Value를 얻는다.
        /// </summary>
        public static string gsAttri(XmlNode _nod, string _s)
        {
            // A missing attribute gives null, so callers can tell an absent attribute from empty
            // text.
            XmlAttribute gg = _nod.Attributes[_s];
            if (gg == null)
            {
                return null;
            }
            else
                return gg.Value;
        }

        /// <summary>
        /// Returns -1 when the attribute is absent. A present value that is not an integer makes
        /// int.Parse throw.
        /// </summary>
        public static int gnAttri(XmlNode _node, string _s)
        {
            XmlAttribute at = _node.Attributes[_s];
            if(at == null)
            {
                return -1;
            }
            string ss = at.Value;
            if(ss == null)
            {
                return -1;
            }
            else
                return int.Parse(ss);   // 음수 때문에 UInt를 쓸 수 없다.
        }

        /// <summary>
        /// A missing attribute gives 0x00ffffff. Otherwise the decimal text is parsed as uint and
        /// masked to its low 24 bits, so "4294967295" yields 0x00ffffff and the top byte is always
        /// dropped. Negative or non-numeric text makes uint.Parse throw.
        /// </summary>
        public static uint gnColoAttri(XmlNode _node, string _s)
        {
            XmlAttribute at = _node.Attributes[_s];
            if (at == null)
            {
                return 0x00ffffffu;
            }
            string ss = at.Value;
            if (ss == null)
            {
                return 0x00ffffffu;
            }
            else
                return uint.Parse(ss) & 0x00ffffffu;
        }

        /// <summary>
        /// Rewrites the value in place. Three known names map to fixed labels, and every other
        /// value, null included, maps to "어울림".
        /// </summary>
        public static void gsTextWrap(ref string _s)
        {
            // TextWrap
            if(_s == "TopAndBottom")
            {
                _s = "자리차지";
            }
            else if(_s == "BehindText")
            {
                _s = "글 뒤로";
            }
            else if(_s == "InFrontOfText")
            {
                _s = "글 앞으로";
            }
            else
            {
                _s = "어울림";
            }
        }

        /// <summary>
        /// 용지의 종류.
        /// </summary>
        public static string gsPaper(int _nX, int _nY, int _nTole)
        {
            // Swaps the sides so _nX is the shorter one, which lets each size match in either
            // orientation. For example, 29700 x 21000 becomes 21000 x 29700 and then matches the
            // A4 branch.
            if(_nX > _nY)
            {
                int nXyChange = _nX; _nX = _nY; _nY = nXyChange;
            }

            // Sides are in hundredths of a millimeter, as the labels and the fallback's division
            // by 100 show. The branches test the shorter side and the first one within tolerance
            // is taken; the last branch tests both sides at once. If the taken branch's
            // longer-side check fails, no other branch is tried and the fallback label is
            // returned.
            if (tatf.gbEqualAbso(_nX, 27940, _nTole))
            {                
                if(tatf.gbEqualAbso(_nY, 33530, _nTole))
                {
                    return "프린트132 [335.3 x 279.4 mm]";
                }
            }
            else if(tatf.gbEqualAbso(_nX, 21590, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 27940, _nTole))
                {
                    return "레터 [215.9 x 279.4 mm]";
                }
                if (tatf.gbEqualAbso(_nY, 35560, _nTole))
                {
                    return "리갈 [215.9 x 355.6 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 18200, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 25700, _nTole))
                {
                    return "B5(4x6배판) [182 x 257 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 25700, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 36400, _nTole))
                {
                    return "B4(타블로이드판) [257 x 364 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 21000, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 29700, _nTole))
                {
                    return "A4(국배판) [210 x 297 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 29700, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 42000, _nTole))
                {
                    return "A3(국배배판) [297 x 420 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 10500, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 14800, _nTole))
                {
                    return "A6(문고판) [105 X 148 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 14800, _nTole))
            {
                if (tatf.gbEqualAbso(_nY, 21000, _nTole))
                {
                    return "A5(국판) [148 x 210 mm]";
                }
                if (tatf.gbEqualAbso(_nY, 22500, _nTole))
                {
                    return "신국판 [148 x 225 mm]";
                }
            }
            else if (tatf.gbEqualAbso(_nX, 17600, _nTole) && tatf.gbEqualAbso(_nY, 24800, _nTole))
            {
                return "크라운판 [176 x 248 mm]";
            }

            // Uses integer division, so 20050 x 30099 is labeled "200 x 300 mm".
            return string.Format("사용자 정의 [{0:D} x {1:D} mm]", _nX / 100, _nY / 100);
        }
    }
}
