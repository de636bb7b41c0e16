/*
 * Turns PowerPoint shapes into Lurid records held in this list, and writes them, or the ZFigureAu
 * entries in haFigure, as TDivi nodes under a caller-supplied parent. drinkLurid or drinDiat must
 * run first, appending one Lurid per Shape in arShape_vrome, because spore, sporeProm and
 * sporeDiat walk this list by index. Each spore method registers exult with VLand.land.gauche.
 * When VLand.land is VLand.bob it then builds a numbered "도형" subtree with knQuota weights;
 * otherwise it adds one Spore per Lurid to exult. drink_rome does not use the list and reads
 * haFigure and caText_rome instead.
 */
namespace WELTERIX.Powe
{
    using System;
    using System.Collections;
    using Microsoft.Office.Interop.PowerPoint;
    using System.Windows.Forms;

    /// <summary>
    /// 왼쪽 순서 콘트롤 정보 
    /// </summary>
    [Serializable]
    public class Fuddle : ArrayList
    {
        public int nCounFigure;
        /// <summary>
        /// Chooses how drink_rome records a line figure: true writes one "선" child marked "Ok" per
        /// counted line, false writes one count node compared with greaterThen.
        /// </summary>
        public bool bLine_rome;

        /// <summary>
        /// Holds live COM Shape objects and is excluded from serialization, so it only serves the
        /// session that filled it; drinkLurid and drinDiat read it.
        /// </summary>
        [NonSerialized]
        public ArrayList arShape_vrome = new ArrayList();

        /// <summary>
        /// String keys mapping to ZFigureAu values; only drink_rome reads it here, and a value of
        /// any other type would fail its cast.
        /// </summary>
        public Hashtable haFigure = new Hashtable();
        /// <summary>
        /// Collected text, which drink_rome writes as a single string through ToString into the
        /// "내용" node.
        /// </summary>
        public CArray caText_rome = new CArray(false, true);

        /// <summary>
        /// 도형1			
	 /// 		도형이 ZFigure*이지만, 선은 예외임.

	 /// 		Count는 Fuddle의 Count에 존재하고.
	 /// 		예외 처리
	 /// 			한가 넘는 경우 한가지만 존재하는 것으로 함.
        /// </summary>
        public Exult exult = new Exult();

        public Fuddle()
        {
            // Set right after construction, before any text can be added to the collection.
            caText_rome.kb_trimText = true;
        }

        /// <summary>
        /// Virtual so a derived class can return its own ZFigureAu subtype; nothing in this class
        /// calls it.
        /// </summary>
        public virtual ZFigureAu NewFigure()
        {
            return new ZFigureAu();
        }

        /// <summary>
        /// 
        /// </summary>
        public void drinkLurid()
        {
            // Neither this method nor drinDiat clears the list, so calling either one twice, or
            // both, appends a second Lurid for every shape. An element of arShape_vrome that is
            // not a Shape makes the foreach cast throw.
            foreach (Shape vShape in arShape_vrome)
            {
                Lurid zLurid = new Lurid();

                zLurid.drink(vShape);
                this.Add(zLurid);

            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void drinDiat()
        {

            foreach (Shape vShape in arShape_vrome)
            {
                Lurid zLurid = new Lurid();

                // Differs from drinkLurid only in reading the shape through Lurid.drinDiat instead
                // of drink.
                zLurid.drinDiat(vShape);
                this.Add(zLurid);

            }
        }

        /// <summary>
        /// Writes one TDivi group per haFigure entry under _tdi, then the text node. A figure with
        /// any line weights is treated as a line and recorded under "선". Any other figure is
        /// recorded under its sAutoType with its count and its optional texture, shadow and 3D
        /// collections. Hashtable enumeration order is unspecified, so the groups are requested in
        /// no fixed order.
        /// </summary>
        public void drink_rome(TDivi _tdi)
        {
            TDivi civi;
            TDivi tdi_dept;
            string sMasu;

            // Keys are cast to string; a key of another type throws.
            foreach (string zyg in haFigure.Keys)
            {
                ZFigureAu zFigure = (ZFigureAu)haFigure[zyg];

                // A non-empty caWeightLine is the only test for a line figure; the fill, shadow
                // and 3D collections of such a figure are never written.
                if (zFigure.caWeightLine.Count > 0)
                {
                    // civi is the parent of both the weight child and the line children, and it
                    // carries quota 8.
                    civi = _tdi.gmDaugSame("선");
                    civi.knQuota = 8;

                    tdi_dept = civi.ggmDaug(0, "두께");
                    tdi_dept.ko_divi = zFigure.caWeightLine;

                    if (bLine_rome)
                    {
                        // Example: nCoun_figure 3 writes absolute children 1, 2 and 3, each
                        // labelled "선" and set to "Ok"; indexes start at 1 because child 0 already
                        // holds "두께".
                        for (int i = 0; i < zFigure.nCoun_figure; i++)
                        {
                            TDivi tiAbso = civi.ggmDaugAbso(i + 1, "선");
                            tiAbso.ko_divi = "Ok";
                        }

                    }
                    else
                    {
                        // Child 1 holds the line count compared with greaterThen, instead of one
                        // node per line.
                        tdi_dept = civi.ggmDaug(1, "선");
                        tdi_dept.eAbnor = TDivi.eAbnorma.greaterThen;
                        tdi_dept.ko_divi = zFigure.nCoun_figure;
                    }


                }
                else
                {
                    // A non-line figure's group is labelled by its sAutoType.
                    sMasu = zFigure.sAutoType;
                    civi = _tdi.gmDaugSame(sMasu);

                    // Child 0 holds the figure count, compared with greaterThen.
                    tdi_dept = civi.ggmDaug(0, "개수");
                    tdi_dept.knQuota = 2;
                    tdi_dept.eAbnor = TDivi.eAbnorma.greaterThen;
                    tdi_dept.ko_divi = zFigure.nCoun_figure;

                    // Each optional collection gets a node, added by label through prow, only when
                    // it is non-empty.
                    if (zFigure.carrFill.Count > 0)
                    {
                        tdi_dept = civi.prow("면의 질감");
                        tdi_dept.knQuota = 2;
                        tdi_dept.ko_divi = zFigure.carrFill;
                    }

                    if (zFigure.caShadow.Count > 0)
                    {
                        tdi_dept = civi.prow("그림자");
                        tdi_dept.knQuota = 2;
                        tdi_dept.ko_divi = zFigure.caShadow;
                    }

                    if (zFigure.caThreed.Count > 0)
                    {
                        tdi_dept = civi.prow("3차원");
                        tdi_dept.knQuota = 2;
                        tdi_dept.ko_divi = zFigure.caThreed;
                    }
                }
            }

            // Written after the loop, so the node is present even when haFigure is empty.
            tdi_dept = _tdi.gmDaugSame("내용");
            tdi_dept.knQuota = 2;
            tdi_dept.kb_individu = true;
            tdi_dept.ko_divi = caText_rome.ToString();
        }


        #region  Spore,Exult


        /// <summary>
        /// 포자(박테리어) 을 확대 복제
        /// exult 에 대입
        /// Exult : 구울
        /// Spore : 구울에서의 해푼 포자
        /// hatch : 구울의 유충
        /// </summary>
        /// <param name="_di"></param>
        public void spore(TDivi _di, short _nQuot)
        {
            // exult is registered before it is filled and is not cleared here, so a second call
            // registers it again and appends another round of entries.
            VLand.land.gauche.Add(exult);

            // VLand.bob selects the TDivi tree form. Any other land gets the Spore form, which
            // carries the same labels and values but no quotas.
            if (VLand.land == VLand.bob)
            {
                const string value = "도형";

                // The parent "도형" node takes the caller's quota and is marked kb_valueClause and
                // tolerant; the per-shape children below carry negative quotas.
                TDivi civi = _di.prow(value);
                civi.knQuota = _nQuot;
                civi.kb_valueClause = true;
                civi.eAbnor = TDivi.eAbnorma.tolerant;

                // 개수
                // 모양 동일한 count 개수임.
                // 모양 0 1 2 형식 -> 0 하나로 기록 그러나, 임시로 1,2 테스트
                // 모양 일치
                // 선 일치
                // 채우기 일치

                for (int i = 0; i < Count; i++)
                {
                    // The cast needs every element to be a Lurid; drinkLurid and drinDiat add
                    // nothing else.
                    Lurid vLuridShape = (Lurid)this[i];
                    // Children are numbered from 1: the Lurid at index 2 becomes child "3".
                    TDivi tdi_shape = civi.prow((i + 1).ToString());

                    // Each per-shape node goes into exult as well as under "도형", so exult lists
                    // the shapes in the same numbered order.
                    exult.Add(tdi_shape);

                    TDivi tivi = tdi_shape.prow("모양");
                    tivi.knQuota = -2;
                    tivi.ko_divi = vLuridShape.type;

                    // Font and text are written only for shapes that have text; the text gets the
                    // larger weight -5 and nScript 1.
                    if (vLuridShape.text != null)
                    {
                        TDivi tdi_dept = tdi_shape.prow("글꼴");
                        tdi_dept.knQuota = -2;
                        tdi_dept.ko_divi = vLuridShape.sFont;

                        // 모양의 글자
                        tdi_dept = tdi_shape.prow("텍스트");
                        tdi_dept.knQuota = -5;
                        tdi_dept.nScript = 1;
                        tdi_dept.ko_divi = vLuridShape.text;
                    }

                    // Fill is skipped when it is null or empty.
                    if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                    {
                        TDivi tdi_dept = tdi_shape.prow("채우기");

                        tdi_dept.knQuota = -2;
                        tdi_dept.ko_divi = vLuridShape.fill;
                    }
                }
            }
            else
            {
                // Walks the list in the same order as the indexed loop and creates one Spore per
                // Lurid.
                foreach (Lurid vLuridShape in this)
                {
                    Spore spore_shape = new Spore();

                    exult.Add(spore_shape);

                    spore_shape.prow("모양", vLuridShape.type);


                    if (vLuridShape.text != null)
                    {
                        spore_shape.prow("글꼴", vLuridShape.sFont);

                        spore_shape.prow("텍스트", vLuridShape.text);
                    }

                    if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                    {
                        spore_shape.prow("채우기", vLuridShape.fill);
                    }
                }
            }
        }


        /// <summary>
        /// 나중 TDivi 채점을 위하여 prominent만 열거
        /// 도형만 유효하다.
        /// 
        /// pptGarage : GUI
        /// ggmDaug : 생성 목적 - 비효율 : 디버그 용
        /// Spore : 호스트가 확보한 BombSpore
        /// </summary>
        /// <param name="_di"></param>
        public void sporeProm(TDivi _di, short _nQuot)
        {
            // Same structure as spore, but with quotas of -1 and -3. A Lurid whose type is "선 모양"
            // records only its weight; every other Lurid records text, fill, shadow and 3D, but no
            // font.
            VLand.land.gauche.Add(exult);

            if (VLand.land == VLand.bob)
            {
                const string value = "도형";
                TDivi civi = _di.prow(value);

                civi.knQuota = _nQuot;
                civi.kb_valueClause = true;
                civi.eAbnor = TDivi.eAbnorma.tolerant;

                for (int i = 0; i < Count; i++)
                {
                    Lurid vLuridShape = (Lurid)this[i];

                    TDivi tdi_shape = civi.prow((i + 1).ToString());
                    exult.Add(tdi_shape);

                    TDivi tivi = tdi_shape.prow("모양");
                    tivi.knQuota = -1;
                    tivi.ko_divi = vLuridShape.type;

                    // 선인경우
                    if (vLuridShape.type == "선 모양")
                    {
                        // For a line shape only "두께" follows "모양", and the continue skips all
                        // remaining checks.
                        TDivi tdi_dept = tdi_shape.prow("두께");
                        tdi_dept.knQuota = -1;
                        tdi_dept.ko_divi = vLuridShape.weight;

                        continue;
                    }

                    // 선이 아닌경우
                    if (vLuridShape.text != null)
                    {
                        // 모양의 글자
                        TDivi tdi_dept = tdi_shape.prow("텍스트");
                        // Text weighs -3, the other per-shape fields -1.
                        tdi_dept.knQuota = -3;
                        tdi_dept.nScript = 1;
                        tdi_dept.ko_divi = vLuridShape.text;
                    }

                    if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                    {
                        TDivi tdi_dept = tdi_shape.prow("채우기");

                        tdi_dept.knQuota = -1;
                        tdi_dept.ko_divi = vLuridShape.fill;
                    }

                    // Shadow and 3D are tested only for null, while fill must also be non-empty.
                    if (vLuridShape.shadow != null)
                    {
                        TDivi tdi_dept = tdi_shape.prow("그림자");

                        tdi_dept.knQuota = -1;
                        tdi_dept.ko_divi = vLuridShape.shadow;
                    }

                    if (vLuridShape.threeD != null)
                    {
                        TDivi tdi_dept = tdi_shape.prow("3차원");

                        tdi_dept.knQuota = -1;
                        tdi_dept.ko_divi = vLuridShape.threeD;
                    }
                }
            }
            else
            {
                foreach (Lurid vLuridShape in this)
                {
                    Spore spore_shape = new Spore();

                    exult.Add(spore_shape);

                    spore_shape.prow("모양", vLuridShape.type);

                    // Mirrors the tree branch: line shapes get "두께", other shapes get the optional
                    // fields.
                    if (vLuridShape.type == "선 모양")
                    {
                        // 목표 Line 채점
                        spore_shape.prow("두께", vLuridShape.weight);
                    }
                    else
                    {
                        // 선이 아닌경우 채점임.

                        if (vLuridShape.text != null)
                        {
                            spore_shape.prow("텍스트", vLuridShape.text);
                        }

                        if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                        {
                            spore_shape.prow("채우기", vLuridShape.fill);
                        }

                        if (vLuridShape.shadow != null)
                        {
                            spore_shape.prow("그림자", vLuridShape.shadow);
                        }

                        if (vLuridShape.threeD != null)
                        {
                            spore_shape.prow("3차원", vLuridShape.threeD);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_di"></param>
        /// <param name="_nQuot">삭제되는 프림 항목 : 줄번호-상대번호</param>
        public void sporeDiat(TDivi _di, short _nQuot)
        {
            const string vt_figure = "도형";

            // Records the widest set of fields. Besides spore's font, text and fill, it adds
            // shadow, 3D, line, reflection and soft edge. It has no separate path for line shapes,
            // so every Lurid is checked for every field.
            VLand.land.gauche.Add(exult);

            if (VLand.land == VLand.bob)
            {
                TDivi tdi_dept = _di.prow(vt_figure);
                tdi_dept.knQuota = _nQuot;
                tdi_dept.kb_valueClause = true;
                tdi_dept.eAbnor = TDivi.eAbnorma.tolerant;

                for (int i = 0; i < Count; i++)
                {
                    Lurid vLuridShape = (Lurid)this[i];

                    TDivi tdi_shape = tdi_dept.prow((i + 1).ToString());
                    exult.Add(tdi_shape);

                    TDivi tivi = tdi_shape.prow("모양");
                    tivi.knQuota = -1;
                    tivi.ko_divi = vLuridShape.type;

                    // 선이 아닌경우 채점임.
                    if (vLuridShape.text != null)
                    {
                        TDivi tdi_after = tdi_shape.prow("글꼴");
                        tdi_after.knQuota = -1;
                        tdi_after.ko_divi = vLuridShape.sFont;

                        // 모양의 글자
                        tdi_after = tdi_shape.prow("텍스트");
                        // Text weighs -3 here with nScript 1; the other fields weigh -1.
                        tdi_after.knQuota = -3;
                        tdi_after.nScript = 1;

                        tdi_after.ko_divi = vLuridShape.text;
                    }

                    if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                    {
                        TDivi tdi_rose = tdi_shape.prow("채우기");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.fill;
                    }

                    if (vLuridShape.shadow != null)
                    {
                        TDivi tdi_rose = tdi_shape.prow("그림자");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.shadow;
                    }

                    if (vLuridShape.threeD != null)
                    {
                        TDivi tdi_rose = tdi_shape.prow("3차원");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.threeD;
                    }

                    // The "선" node needs a non-null, non-empty caLine, like fill; reflection and
                    // soft edge only need to be non-null.
                    if (vLuridShape.caLine != null && vLuridShape.caLine.Count > 0)
                    {
                        TDivi tdi_rose = tdi_shape.prow("선");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.caLine;
                    }

                    if (vLuridShape.reflection != null)
                    {
                        TDivi tdi_rose = tdi_shape.prow("반사");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.reflection;
                    }

                    if (vLuridShape.softEdge != null)
                    {
                        TDivi tdi_rose = tdi_shape.prow("부드러운 가장자리");

                        tdi_rose.knQuota = -1;
                        tdi_rose.ko_divi = vLuridShape.softEdge;
                    }
                }
            }
            else
            {

                // Spore form of the same checks, in the same order, without quotas.
                foreach (Lurid vLuridShape in this)
                {
                    Spore spore_shape = new Spore();
                    exult.Add(spore_shape);

                    spore_shape.prow("모양", vLuridShape.type);

                    // 선이 아닌경우 채점임.
                    if (vLuridShape.text != null)
                    {
                        spore_shape.prow("글꼴", vLuridShape.sFont);
                        spore_shape.prow("텍스트", vLuridShape.text);
                    }

                    if (vLuridShape.fill != null && vLuridShape.fill.Count > 0)
                    {
                        spore_shape.prow("채우기", vLuridShape.fill);
                    }

                    if (vLuridShape.shadow != null)
                    {
                        spore_shape.prow("그림자", vLuridShape.shadow);
                    }

                    if (vLuridShape.threeD != null)
                    {
                        spore_shape.prow("3차원", vLuridShape.threeD);
                    }
                    if (vLuridShape.caLine != null && vLuridShape.caLine.Count > 0)
                    {
                        spore_shape.prow("선", vLuridShape.caLine);
                    }

                    if (vLuridShape.reflection != null)
                    {
                        spore_shape.prow("반사", vLuridShape.reflection);
                    }


                    if (vLuridShape.softEdge != null)
                    {
                        spore_shape.prow("부드러운 가장자리", vLuridShape.softEdge);
                    }
                }
            }
        }

        #endregion
    }
}
