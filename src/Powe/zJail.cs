/*
 * Sorts a list of shapes into groups and writes those groups as TDivi nodes in VLand.bob. eat_jail
 * sends the first auto shape seen on a land to its zfigureTitle, later auto shapes to
 * haFigure_jail keyed by AutoShapeType, and lines to haLine_jail keyed 0 or 1 by their arrowheads.
 * VLand.bob.kb_eatStud_root then selects the writer. vaEat_jail creates new numbered nodes
 * starting at nBall_rough, while vaEatStud_jail fills nodes it finds by label. nBall_rough is the
 * running node index these steps share.
 */
namespace WELTERIX.Powe
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
    using LineFormat = Microsoft.Office.Interop.PowerPoint.LineFormat;

    /// <summary>
    /// Jail 정보를 수집
    /// </summary>
    public class ZJail
    {
        private int nCounGroup;
        /// <summary>
        /// Next node index for vaEat_jail, starting at 2; it persists between calls on the same
        /// object, so later groups continue after earlier ones.
        /// </summary>
        public int nBall_rough = 2;
        /// <summary>
        /// Key 0 holds lines with no arrowhead and key 1 holds lines with an arrowhead at either
        /// end; each maps to a ZLineFigu.
        /// </summary>
        public Hashtable haLine_jail = new Hashtable();
        /// <summary>
        /// AutoShapeType keys mapping to the ZFigureJail that collects shapes of that type.
        /// </summary>
        public Hashtable haFigure_jail = new Hashtable();

        /// <summary>
        /// 도형 수집
        /// </summary>
        public int eat_jail(ArrayList arra, VLand _land)
        {
            foreach (Shape shape in arra)
            {
                bool kbTextFrame = false;

                switch (shape.Type)
                {
                    case MsoShapeType.msoAutoShape:
                        {
                            // Every auto shape sets sArrange to "Ok", including the one taken as
                            // the title.
                            _land.sArrange = "Ok";

                            // 도형

                            MsoAutoShapeType coAuto = shape.AutoShapeType;

                            // Only the first auto shape on a land with no zfigureTitle becomes the
                            // title. It is not counted in haFigure_jail, and later calls on the
                            // same land skip this step.
                            if (_land.zfigureTitle == null)
                            {
                                _land.zfigureTitle = new ZFigureTitle();
                                _land.zfigureTitle.eatJail_figureTitle(shape);
                            }
                            else
                            {
                                // The Hashtable indexer returns null for a missing key, so the
                                // first shape of a type creates and stores a new group.
                                ZFigureJail fiJail = (ZFigureJail)haFigure_jail[coAuto];

                                if (fiJail != null)
                                {
                                    fiJail.eat_fiJail(shape);
                                }
                                else
                                {
                                    fiJail = new ZFigureJail();
                                    fiJail.eat_fiJail(shape);

                                    haFigure_jail.Add(coAuto, fiJail);
                                }
                            }

                            break;
                        }

                    case MsoShapeType.msoTextBox:
                        {
                            // A text box whose AutoShapeType is not a rectangle moves straight on
                            // to the next shape through continue. A rectangular one only sets a
                            // local flag, and no text box data is collected.
                            if (shape.AutoShapeType != MsoAutoShapeType.msoShapeRectangle)
                            {
                                continue;
                            }

                            kbTextFrame = true;

                            break;
                        }

                    case MsoShapeType.msoLine:
                        {
                            LineFormat li = shape.Line;

                            // 선
                            int nJi = 0;

                            // Example: a line with no begin arrowhead but an end arrowhead goes
                            // into group 1; only a line with neither end arrowed goes into group
                            // 0.
                            if (li.BeginArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone)
                            {
                                nJi = 1;
                            }
                            else
                            {
                                if (li.EndArrowheadStyle != MsoArrowheadStyle.msoArrowheadNone)
                                {
                                    nJi = 1;
                                }
                            }

                            // Same lookup-or-create pattern as the figure groups, with a boxed int
                            // key.
                            ZLineFigu lf = (ZLineFigu)haLine_jail[nJi];

                            if (lf == null)
                            {
                                lf = new ZLineFigu();
                                lf.eat_lifigu(shape.Line);

                                haLine_jail.Add(nJi, lf);
                            }
                            else
                            {
                                lf.eat_lifigu(shape.Line);
                            }

                            break;
                        }
                }
            }

            // The student branch returns 0 and leaves nBall_rough at the index of the last node it
            // found. The other branch stores the next free index and returns it.
            if (VLand.bob.kb_eatStud_root)
            {
                vaEatStud_jail();

                return 0;
            }
            else
            {
                nBall_rough = vaEat_jail();
            }

            return nBall_rough;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <returns>다음 차례</returns>
        public int vaEat_jail()
        {
            // Creates a header node and numbered children for each group at index nBall_rough,
            // then advances the index. Example: starting at 2 with two line groups and one figure
            // type, the groups take 2, 3 and 4, and the method returns 5. Line groups come before
            // figure groups; order within each Hashtable follows its enumeration.
            const int v_nDeptFigure = 3;
            TDivi civi;

            foreach (int zyg in haLine_jail.Keys)
            {
                ZLineFigu lf = (ZLineFigu)haLine_jail[zyg];

                if (zyg == 0)
                {
                    // The header label separates plain lines from arrowed ones; children 0 to 2
                    // hold the count, the weights and the colours.
                    VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, "선-일반");
                }
                else
                {
                    VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, "선-화살표");
                }

                civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 0, "개수");
                civi.eAbnor = TDivi.eAbnorma.greaterThen;
                civi.knQuota = 2;
                civi.ko_divi = lf.nCoun_lifigu;

                civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 1, "두께");
                civi.knQuota = 1;
                civi.ko_divi = lf.carWeight_lifigu;

                civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 2, "선 색");
                civi.knQuota = 1;
                civi.ko_divi = lf.carColo_lifigu;

                nBall_rough++;
            }

            foreach (MsoAutoShapeType coAuto in haFigure_jail.Keys)
            {
                ZFigureJail fiJail = (ZFigureJail)haFigure_jail[coAuto];

                string s_auto;

                // The header label joins "도형:" and the enum name, for example "도형:msoShapeOval"
                // for ovals.
                s_auto = "도형:" + coAuto.ToString();

                VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, s_auto);

                civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 0, "개수");
                civi.eAbnor = TDivi.eAbnorma.greaterThen;
                civi.knQuota = 2;
                civi.ko_divi = fiJail.nCoun_figure;

                civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 1, "면의 질감");
                civi.knQuota = 1;
                civi.ko_divi = fiJail.carrFill;

                // A group with no text records line weight as child 2; a group with text records
                // text, font and font size as children 2 to 4.
                if (fiJail.s_fiJail == null)
                {
                    civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 2, "선 두께");
                    civi.knQuota = 1;
                    civi.ko_divi = fiJail.carrWeight;
                }
                else
                {
                    civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 2, "내용");
                    civi.knQuota = 1;
                    civi.nScript = 1;
                    civi.ko_divi = fiJail.s_fiJail;

                    civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 3, "글꼴");
                    civi.knQuota = 1;
                    civi.ko_divi = fiJail.carrFont_fiJail;

                    civi = VLand.bob.ggDivi(1, v_nDeptFigure, nBall_rough, 4, "글꼴 크기");
                    civi.knQuota = 1;
                    civi.ko_divi = fiJail.carrSizeFont_fiJail;
                }

                nBall_rough++;
            }
            return nBall_rough;
        }


        /// <summary>
        /// 
        /// </summary>
        public void vaEatStud_jail()
        {
            // Writes the same values into nodes it finds by label instead of creating them, and
            // skips any group whose label has no node. nBall_rough is taken from each found node,
            // so no new indexes are assigned here.
            const int v_nImprove = 3;
            TDivi tdi_dept = null;
            TDivi civi;

            foreach (int zyg in haLine_jail.Keys)
            {
                ZLineFigu lf = (ZLineFigu)haLine_jail[zyg];

                string ssWord;

                if (zyg == 0)
                {
                    ssWord = "선-일반";
                }
                else
                {
                    ssWord = "선-화살표";
                }
                tdi_dept = VLand.bob.gDiviStri(1, v_nImprove, ssWord);

                if (tdi_dept != null)
                {
                    nBall_rough = tdi_dept.nInde_divi;

                    civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 0, "개수");
                    civi.eAbnor = TDivi.eAbnorma.greaterThen;
                    civi.knQuota = 2;
                    civi.ko_divi = lf.nCoun_lifigu;

                    civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 1, "두께");
                    civi.knQuota = 1;
                    civi.ko_divi = lf.carWeight_lifigu;

                    civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 2, "선 색");
                    civi.knQuota = 1;
                    civi.ko_divi = lf.carColo_lifigu;
                }
            }

            foreach (MsoAutoShapeType coAuto in haFigure_jail.Keys)
            {
                ZFigureJail fiJail = (ZFigureJail)haFigure_jail[coAuto];

                string s_auto;

                s_auto = "도형:" + coAuto.ToString();

                tdi_dept = VLand.bob.gDiviStri(1, v_nImprove, s_auto);

                if (tdi_dept != null)
                {
                    nBall_rough = tdi_dept.nInde_divi;

                    civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 0, "개수");
                    civi.eAbnor = TDivi.eAbnorma.greaterThen;
                    civi.knQuota = 2;
                    civi.ko_divi = fiJail.nCoun_figure;

                    civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 1, "면의 질감");
                    civi.knQuota = 1;
                    civi.ko_divi = fiJail.carrFill;

                    // Chooses between the text fields and the line weight by how many children the
                    // found node already has, not by s_fiJail; more than three children selects
                    // the text fields.
                    if (tdi_dept.ram_divi.Count > 3)
                    {
                        civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 2, "내용");
                        civi.knQuota = 1;
                        civi.nScript = 1;
                        civi.ko_divi = fiJail.s_fiJail;

                        civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 3, "글꼴");
                        civi.knQuota = 1;
                        civi.ko_divi = fiJail.carrFont_fiJail;

                        civi = VLand.bob.ggDivi(1, v_nImprove, nBall_rough, 4, "글꼴 크기");
                        civi.knQuota = 1;
                        civi.ko_divi = fiJail.carrSizeFont_fiJail;
                    }
                    else
                    {
                        // Writes child 2 through the found node itself rather than through
                        // VLand.bob.
                        civi = tdi_dept.ggmDaug(2, "선 두께");
                        civi.knQuota = 1;
                        civi.ko_divi = fiJail.carrWeight;
                    }
                }
            }
        }
    }
}
