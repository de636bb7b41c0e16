/*
 * Reads one Word document through the Office interop API and keeps, in fields of this object, what
 * later checks need: page setup, where pages 2 and 3 start, page numbers and header/footer text,
 * one hyperlink, footnotes, charts, pictures, text boxes, WordArt, two tables and every paragraph.
 * Eat_Root does the reading. An instance with no kRooc_Root records whatever it finds first. Any
 * other instance is matched to that root by text similarity, so that its objects pair up with the
 * root's objects. rin_land must run after Eat_Root: it processes the kept objects and writes page
 * and chart-position results into TDivi entries taken from bob.ggDivi.
 */
using System;
using System.Xml;
using System.Collections;
using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using System.Reflection;

using WELTERIX;
using Rom = WELTERIX.Wordd;

namespace WELTERIX {
	namespace Wordd {

		/// <summary>
		///  VLand - document
		/// </summary>
		[System.Serializable()]
		public class VLand : WELTERIX.VLand {
            /// <summary>
            /// Flag kept in bit 0 of the private 16-bit eggWordd; this class reads and writes only
            /// bits 0 and 1. It is passed on as the first argument to the WordArt cook step in
            /// EatShapes.
            /// </summary>
            public bool kb_hunmin_land { get => eggWordd[0]; set => eggWordd[0] = value; }
            /// <summary>
            /// Flag kept in bit 1 of eggWordd and passed as the leader flag to every shape handler.
            /// When it is true, eatShapeStud and the OLE branch of eatShapeCrit return before
            /// reading charts.
            /// </summary>
            public bool kb_leaders_land { get => eggWordd[1]; set => eggWordd[1] = value; }

            //
            public ZHyperlink zhyperlink;

            //
            public VMegazi vmegazi;
			/// <summary>
			/// The object slots from here to zchartRome each hold one object from this document.
			/// Handlers fill a slot only while it is null, with one exception: Eat_Root replaces
			/// zchartRome for each inline chart and each MSGraph Embed field.
			/// </summary>
			public ZTextBox ztextbox_land;
			public ZWordArt zwordArtz_land;
			public ZPicture zpicture_land;
			public VTable table_land;
			public ZTable1Rome ztable1_land;
			public ZChartRome zchartRome;
			/// <summary>
			/// The list is left out of serialization. EatShapes fills it with a VPaul wrapper for
			/// each shape. gShapeEqual and digeWordStud then search it, and those two methods plus
			/// EatShapes remove wrappers that have been claimed.
			/// </summary>
			[System.NonSerialized]
			public ArrayList qPaulShape = new ArrayList();
			//
			public bool posWordArt;
			//
			public bool bVersi14;
			//
			public int nRangePage2 = 0;
			public int nRangePage3 = 0;
			/// <summary>
			/// Text that rin_land builds up from the page checks; it becomes "Ok" when a position
			/// is known and no problem was appended.
			/// </summary>
			public string sPageBreak2 = "";
			public string sPageBreak3 = "";
			//
			public bool bPictuSearch1 = false;
			public bool bPictuSearch2 = false;
			//
            private BitArray eggWordd = new BitArray(16);

            /// <summary>
            /// Filled by Eat_Root, which passes the root's footNote when a root exists, and
            /// processed by rin_land.
            /// </summary>
            public VFootNote footNote = new VFootNote();

            /// <summary>
            /// Hides the base member and casts the base Offic to UOffice, so the cast fails if
            /// Offic holds any other type.
            /// </summary>
            public new UOffice kOffice {
                get => (UOffice)Offic;
                set => Offic = value;
            }
            /// <summary>
            /// Resolves to the root instance, or to this one when there is no root. So
            /// kLanc.bVersi14 always reads the root's flag, even from a comparison instance.
            /// </summary>
            public new VLand kLanc => kRooc_Root==null ? this : (VLand)kRooc_Root; 

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public VLand() {
			}

            //*********************************

            //
            public override void cook_root(WELTERIX.VLand _rooCrit) {
                // vmegazi is created in Eat_Root, so this method must run after it. This object's
                // own vmegazi is prepared first, and then the root's vmegazi, or null when
                // _rooCrit is null, is handed to cook_megazi.
                vmegazi.s0scri_megazi();
                //
                VLand yroo = (VLand)_rooCrit;
                VMegazi _vmegazi = null;
                if (yroo != null) {
                    _vmegazi = yroo.vmegazi;
                }
                vmegazi.cook_megazi(_vmegazi);
            }

            //
            public void eatChartOle(Field _fi) {
                // Chart from an Embed field. Every step is inside the try, so any COM failure
                // returns silently. zchartRome is replaced with no null check, so the last MSGraph
                // field read wins.
                OLEFormat yolef = _fi.OLEFormat;
                InlineShape yinls = _fi.InlineShape;
                try {
                    string yxPrID = yolef.ProgID;
                    // ProgID must start with MSGraph.Chart. Checking the length first keeps
                    // Substring(0, 13) from throwing: a 12-character ProgID is rejected by the
                    // length test before any substring is taken, while "MSGraph.Chart.8" passes.
                    if (yxPrID.Length <= 12 || yxPrID.Substring(0, 13).CompareTo("MSGraph.Chart") != 0) {
                        // MS グラフ以外
                        return;
                    }
                    // Activating the OLE object is what makes OLEFormat.Object return the live
                    // Graph chart that the cast below expects.
                    yolef.Activate();
                    ///
                    Microsoft.Office.Interop.Graph.Chart ychart = (Microsoft.Office.Interop.Graph.Chart)yolef.Object;
                    zchartRome = new ZChartRome();
                    zchartRome.eat_zchartRome(ychart);
                    // The field code's start position is kept so that rin_land can compare it with
                    // the table start and the page 3 start.
                    zchartRome.nStart_zchart = (Int16)_fi.Code.Start;
                    zchartRome.oSize_zchart = tatf.gsSizeTetragon(tatf.gnMeter(yinls.Width), tatf.gnMeter(yinls.Height));
                    ///
                    object yApl = ychart.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, ychart, null);
                    yApl.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, yApl, null);
                } catch {
                    return;
                }
            }
            //
            public void eatChartOle(Microsoft.Office.Interop.Word.Shape sh) {
                //
                OLEFormat yolef = sh.OLEFormat;
                // Same reading as the Field overload, but for a floating shape. Only reading the
                // ProgID is guarded, so failures in Activate or later calls reach the caller.
                if (yolef == null) {
                    return; ///
                }
                //
                string yxPrID = null;
                try {
                    yxPrID = yolef.ProgID;
                } catch {
                    return; ///
                }
                // Same 13-character prefix test as the Field overload; other embedded objects are
                // ignored.
                if (yxPrID.Length <= 12 || yxPrID.Substring(0, 13).CompareTo("MSGraph.Chart") != 0) {
                    // MS グラフ以外
                    return; ///
                }
                yolef.Activate();
                Microsoft.Office.Interop.Graph.Chart ychart = (Microsoft.Office.Interop.Graph.Chart)yolef.Object;
                zchartRome = new ZChartRome();
                zchartRome.eat_zchartRome(ychart);
                // The position comes from the shape's anchor, because a floating shape has no
                // field code.
                zchartRome.nStart_zchart = (Int16)sh.Anchor.Start;
                zchartRome.oSize_zchart = tatf.gsSizeTetragon(tatf.gnMeter(sh.Width), tatf.gnMeter(sh.Height));
                //
                var yApl = ychart.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, ychart, null);
                yApl.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, yApl, null);
            }

            /// <summary>
            /// Shape handler for a comparison instance, called by EatShapes for each wrapper in
            /// turn. Charts and pictures are kept here. Text boxes, WordArt and text rectangles
            /// only get their text loaded into the wrapper; eatShapeStud1 pairs them with the
            /// root's objects afterwards.
            /// </summary>
            public void eatShapeStud(VPaul _ysha, bool _bLeader) {
                Microsoft.Office.Core.MsoShapeType yxType = _ysha.kxType;
                Microsoft.Office.Interop.Word.Shape ysha = _ysha.shape_paul;

				// When tat.candiEsti is set, the shape's z-order (as a string) and its left, top,
				// width and height are appended to uarCheat, in that order, for every shape this
				// method sees.
				if (tat.candiEsti != null) {
                    tat.candiEsti.avatar.uarCheat.Add(ysha.ZOrderPosition.ToString());
                    tat.candiEsti.avatar.uarCheat.Add(ysha.Left);
                    tat.candiEsti.avatar.uarCheat.Add(ysha.Top);
                    tat.candiEsti.avatar.uarCheat.Add(ysha.Width);
                    tat.candiEsti.avatar.uarCheat.Add(ysha.Height);
                }

                // Only the first chart is kept, and leader instances skip charts entirely.
                if (yxType == Microsoft.Office.Core.MsoShapeType.msoChart) {
                    if (_bLeader) {
                        return;
                    }
                    if (zchartRome == null) {
                        zchartRome = new ZChartRome();
                        zchartRome.eat2007_zchart(ysha);
                    }

                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject) {
                    // Embedded OLE objects are tried as MSGraph charts only while no chart has
                    // been kept.
                    if (_bLeader) {
                        return;
                    }
                    if (zchartRome == null) {
                        eatChartOle(ysha);
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoPicture || yxType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture) {
                    // The first picture is kept unless ZPicture marks itself with bDelet. A
                    // picture marked that way is dropped and counted as an extra picture.
                    if (zpicture_land == null) {
                        zpicture_land = new ZPicture(ysha, _bLeader);
                        if (zpicture_land.bDelet) {
                            zpicture_land = null;
                        } else {
                            return;
                        }
                    }
                    if (!bPictuSearch1) {
                        bPictuSearch1 = true;
                    } else if (!bPictuSearch2) {
                        bPictuSearch2 = true;
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextBox) {
                    // Text boxes with no text are skipped. Otherwise the text range is loaded into
                    // the wrapper, which EatShapes then passes to eatShapeStud1 if its s_paul is
                    // non-null.
                    if (ysha.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoFalse) {
                        return;
                    }
                    _ysha.s0_paul(ysha.TextFrame.TextRange);
                } else if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextEffect) {
                    _ysha.s0_paul(ysha.TextEffect);

                } else if (yxType == Microsoft.Office.Core.MsoShapeType.msoAutoShape) {
                    // Rectangles are sorted by alternative text: the Korean prefix means treat it
                    // as a text box, an empty string means treat it as a picture, and any other
                    // text leaves it unread. Every other auto shape has its text frame read.
                    if (ysha.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle) {
                        string yaltern = ysha.AlternativeText;
                        if (yaltern.StartsWith("텍스트")) {
                            if (ysha.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoFalse) {
                                return;
                            }
                            _ysha.s0_paul(ysha.TextFrame.TextRange);
                            return;
                        } else if (yaltern == "") {
                            if (zpicture_land == null) {
                                zpicture_land = new ZPicture(ysha, _bLeader);
                                if (zpicture_land.bDelet) {
                                    zpicture_land = null;
                                } else {
                                    return;
                                }
                            }
                            if (!bPictuSearch1) {
                                bPictuSearch1 = true;
                            } else if (!bPictuSearch2) {
                                bPictuSearch2 = true;
                            }
                        }
                    } else {
                        _ysha.s0_paul(ysha.TextFrame.TextRange);
                    }
                }
            }

            /// <summary>
            /// Pairs one text-bearing wrapper with the root instance _la. The first text box is
            /// adopted and measured against the root's text box with s0nGap_paul; each later one
            /// goes to tryy_jeun, which compares it with the kept one against the same root object.
            /// _la is never null here, because EatShapes calls this only when a root exists.
            /// </summary>
            public void eatShapeStud1(VPaul _vpaul, bool _bLeader, VLand _la) {
                Microsoft.Office.Core.MsoShapeType yxType = _vpaul.kxType;
                Microsoft.Office.Interop.Word.Shape ysha = _vpaul.shape_paul;

                if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextBox) {
                    if (ztextbox_land == null) {
                        ztextbox_land = new ZTextBox(_vpaul);
                        ztextbox_land.s0nGap_paul(_la.ztextbox_land);
                        return;
                    } else {
                        ztextbox_land.tryy_jeun(_vpaul, _la.ztextbox_land);
                        return; ///
                    }
                } else if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextEffect) {
                    // Shape-based WordArt is used only when the root's bVersi14 is false;
                    // otherwise readNode gets WordArt from the XML.
                    if (!kLanc.bVersi14) {
                        if (zwordArtz_land == null) {
                            zwordArtz_land = new ZWordArt();
                            zwordArtz_land.paul_jeun = _vpaul;
                            zwordArtz_land.s0nGap_paul(_la.zwordArtz_land);
                            return;
                        }
                        zwordArtz_land.tryy_jeun(_vpaul, _la.zwordArtz_land);
                        return; ///
                    }
                } else if (yxType == Microsoft.Office.Core.MsoShapeType.msoAutoShape) {
                    if (ysha.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle) {
                        // Rectangles whose alternative text starts with the Korean prefix count as
                        // text boxes, the same as in eatShapeStud.
                        if (ysha.AlternativeText.StartsWith("텍스트")) {
                            if (ztextbox_land == null) {
                                ztextbox_land = new ZTextBox(_vpaul);
                                ztextbox_land.s0nGap_paul(_la.ztextbox_land);
                                return;
                            } else {
                                ztextbox_land.tryy_jeun(_vpaul, _la.ztextbox_land);
                                return; ///
                            }
                        }
                    }
                }
            }

            /// krCrit --
            public void eatShapeCrit(VPaul _ysha, bool _bLeader) {
                // Shape handler for the root instance. No pairing is needed, so the first object
                // of each kind is built and kept directly, and later ones of that kind are
                // ignored.
                Microsoft.Office.Core.MsoShapeType yxType = _ysha.kxType;
                Microsoft.Office.Interop.Word.Shape ysha = _ysha.shape_paul;

                // A shape typed as a chart is kept only if it has a Chart object and the instance
                // is not a leader.
                if (yxType == Microsoft.Office.Core.MsoShapeType.msoChart && ysha.Chart != null) {
                    if (!_bLeader && zchartRome == null) {
                        zchartRome = new ZChartRome();
                        zchartRome.eat2007_zchart(ysha);
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject || yxType == Microsoft.Office.Core.MsoShapeType.msoLinkedOLEObject) {
                    if (_bLeader) {
                        return;
                    }
                    if (!_bLeader && zchartRome == null) {
                        eatChartOle(ysha);
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoPicture || yxType == Microsoft.Office.Core.MsoShapeType.msoLinkedPicture) {
                    if (zpicture_land == null) {
                        zpicture_land = new ZPicture(ysha, _bLeader);
                        if (zpicture_land.bDelet) {
                            zpicture_land = null;
                        } else {
                            return;
                        }
                    }
                    if (!bPictuSearch1) {
                        bPictuSearch1 = true;
                    } else if (!bPictuSearch2) {
                        bPictuSearch2 = true;
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextBox) {
                    if (ysha.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoFalse) {
                        return;
                    }
                    if (ztextbox_land == null) {
                        ztextbox_land = new ZTextBox(ysha, _bLeader);
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoTextEffect) {
                    // WordArt is built from the shape's TextEffect and cooked at once, with the
                    // first cook flag set to false.
                    if (zwordArtz_land == null) {
                        zwordArtz_land = new ZWordArt();
                        zwordArtz_land.paul_jeun = new VPaul(ysha.TextEffect, ysha);
                        zwordArtz_land.cook_zwordArt(false, _bLeader);
                    }
                }
                else if (yxType == Microsoft.Office.Core.MsoShapeType.msoAutoShape) {
                    if (ysha.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle) {
                        string yaltern = ysha.AlternativeText;
                        // Same alternative-text rules as in eatShapeStud: the Korean prefix means
                        // text box, an empty string means picture.
                        if (yaltern.StartsWith("텍스트")) {
                            if (ysha.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoFalse) {
                                return;
                            }
                            if (ztextbox_land == null) {
                                ztextbox_land = new ZTextBox(ysha, _bLeader);
                            }
                        }
                        else if (yaltern == "") {
                            if (zpicture_land == null) {
                                zpicture_land = new ZPicture(ysha, _bLeader);
                                if (zpicture_land.bDelet) {
                                    zpicture_land = null;
                                } else {
                                    return;
                                }
                            }
                            if (!bPictuSearch1) {
                                bPictuSearch1 = true;
                            } else if (!bPictuSearch2) {
                                bPictuSearch2 = true;
                            }
                        }
                    }
                }

                return;
            }

            //
            public void EatShapes(Microsoft.Office.Interop.Word.Shapes shapes, bool _bCrit) {
                // First pass: the wrappers are flattened into qPaulShape. A canvas adds one
                // wrapper for each item inside it and none for itself, so an empty canvas adds
                // nothing.
                foreach (Microsoft.Office.Interop.Word.Shape ysha in shapes) {
                    Microsoft.Office.Core.MsoShapeType yxType = ysha.Type;

                    if (yxType == Microsoft.Office.Core.MsoShapeType.msoCanvas) {
                        if (ysha.CanvasItems.Count >= 1) {
                            foreach (Microsoft.Office.Interop.Word.Shape sha in ysha.CanvasItems) {
                                VPaul _sha = new VPaul(sha, sha.Type);
                                qPaulShape.Add(_sha);
                            }
                        }
                    } else {
                        VPaul _sha = new VPaul(ysha, yxType);
                        qPaulShape.Add(_sha);
                    }
                }
                // Second pass: _bCrit chooses the handler. Eat_Root passes true only when there is
                // no root.
                foreach (VPaul _ysha in qPaulShape) {
                    if (_bCrit) {
                        eatShapeCrit(_ysha, kb_leaders_land);
                    } else {
                        eatShapeStud(_ysha, kb_leaders_land);
                    }
                }
                // For a comparison instance, only wrappers that got text (s_paul non-null) are
                // paired against the root, which is non-null here because _bCrit is false.
                if (!_bCrit) {
                    VLand yroo = (VLand)kRooc_Root;
                    ArrayList _qPaulShape = new ArrayList();
                    foreach (VPaul _ysha in qPaulShape) {
                        if (_ysha.s_paul != null) {
                            _qPaulShape.Add(_ysha);
                            eatShapeStud1(_ysha, kb_leaders_land, yroo);
                        }
                    }
                    // Wrappers claimed by the chosen text box and WordArt are removed. That leaves
                    // qPaulShape holding only unclaimed text-bearing wrappers, which digeWordStud
                    // then searches.
                    if (ztextbox_land != null) {
                        if (kb_leaders_land) {
                            ztextbox_land.cookLea_textBox();
                        } else {
                            ztextbox_land.cook_textBox();
                        }
                        _qPaulShape.Remove(ztextbox_land.paul_jeun);
                    }
                    if (!kLanc.bVersi14 && zwordArtz_land!=null && zwordArtz_land.paul_jeun != null) {
                        zwordArtz_land.cook_zwordArt(kb_hunmin_land, kb_leaders_land);
                        _qPaulShape.Remove(zwordArtz_land.paul_jeun);
                    }
                    qPaulShape = _qPaulShape;
                }
            }

            /// <summary>
            /// Root version of the text-box reader. _nod is the text box content node. A run is fed
            /// only if its first child holds a w14:textOutline element.
            /// </summary>
            private void readTxbxContentCrit(XmlNode _nod) {
                foreach (XmlNode yno in _nod.ChildNodes) {
                    // Once a WordArt exists, "\r\n" is appended before each following paragraph,
                    // including paragraphs that feed no run.
                    if (zwordArtz_land != null) {
                        zwordArtz_land.paul_jeun.s_paul += "\r\n";
                    }
                    foreach (XmlNode yro in yno.ChildNodes) {
                        if (yro.Name != "w:r") {
                            continue;
                        }
                        if (tatf.gNodeChil(yro.ChildNodes[0], "w14:textOutline") == null) {
                            continue; ///
                        }
                        if (zwordArtz_land == null) {
                            zwordArtz_land = new ZWordArt();
                            zwordArtz_land.paul_jeun = new VPaul();
                        }
                        zwordArtz_land.feed(yro.ChildNodes[0]);
                    }
                }
                // Cooked once, after all paragraphs of this text box have been fed.
                if (zwordArtz_land != null) {
                    zwordArtz_land.cook();
                }
            }

            // 
            private ZWordArt readTxbxContentStud(XmlNode _nod)
            {
                // Comparison version: every w:r run is fed, with no outline test. The result stays
                // local, so readNode can weigh it against what was kept before. It returns null
                // when the content has no runs.
                ZWordArt ok = null;
                foreach (XmlNode yno in _nod.ChildNodes) {
                    if (ok != null) {
                        ok.paul_jeun.s_paul += "\r\n";
                    }
                    foreach (XmlNode yro in yno.ChildNodes) {
                        if (yro.Name != "w:r") {
                            continue;
                        }
                        if (ok == null) {
                            ok = new ZWordArt();
                            ok.paul_jeun = new VPaul();
                        }
                        ok.feed(yro.ChildNodes[0]);
                    }
                }
                return ok;
            }

            /// <summary>
            /// Walks a fixed child path from the document element down to the body's child list. A
            /// differently shaped document throws an index error. The paths below run from each
            /// run's mc:Fallback to its VML text box content.
            /// </summary>
            public void readNode(XmlNode _nod, bool _bCrit) {
				// Eat_Root loads the XML with whitespace handling set to None, so the fixed
				// ChildNodes indexes here count only elements.
				XmlNode yno = null;
                // 小bodyノード
				foreach(Object yobj in _nod.ChildNodes[2].ChildNodes[0].ChildNodes[0].ChildNodes[0].ChildNodes) {
					yno = (XmlNode)yobj;
					yno = tatf.gNodeChil(yno, "w:r");
					if (yno == null) {
						continue;
					}
					// A rendered page break in any examined run sets posWordArt, and rin_land then
					// skips its check on which page the WordArt is on.
					if (tatf.gNodeChil(yno, "w:lastRenderedPageBreak") != null) {
						posWordArt = true;
					}
					yno = tatf.gNodeChil(yno, "mc:AlternateContent");
					if (yno == null) {
						continue;
					}
					yno = tatf.gNodeChil(yno, "mc:Fallback");
					yno = tatf.gNodeChil(yno, "w:pict");
					if (yno == null) {
						continue;
					}
					yno = tatf.gNodeChil(yno, "v:shape");
					yno = tatf.gNodeChil(yno, "v:textbox");
					if (yno == null) {
						continue;
					}
					yno = yno.ChildNodes[0];
					// Root: the search stops at the first text box that yields outlined runs.
					if (_bCrit) {
						readTxbxContentCrit(yno);
                        if (zwordArtz_land == null) {
                            continue;
                        }
                        break;
                    }
					///
					ZWordArt yzword = readTxbxContentStud(yno);
					if (yzword==null) {
						continue;
					}
					// Comparison: the first candidate is measured against the root's WordArt. A
					// later candidate replaces it only when gbReplace says it is the better match.
					VLand yroo = (VLand)kRooc_Root;
					if (zwordArtz_land == null) {
						zwordArtz_land = yzword;
						zwordArtz_land.s0nGap_paul(yroo.zwordArtz_land);
					}
					else if (zwordArtz_land.gbReplace(yzword.paul_jeun, yroo.zwordArtz_land)) {
						zwordArtz_land = yzword;
					}
					
				}
				// If the root finds no WordArt in the XML, it clears bVersi14. Comparison
				// instances read it through kLanc, so they fall back to shape-based WordArt.
				if (_bCrit) {
					if (zwordArtz_land == null) {
						bVersi14 = false;
					}
                }
                else {
					if (zwordArtz_land != null) {
						zwordArtz_land.cook();
					}
				}
			}
		
			//
			public override bool Eat_Root() {
				// vmegazi must be created before anything else: eatParag feeds it here, and
				// cook_root uses it later.
				vmegazi = new VMegazi(this, kOffice.x_document);
				vbEat_Root();
                // The XML path runs only when the root's bVersi14 was already set before this
                // call, since nothing in this class sets it to true. XmlResolver is null, so
                // external entities and DTDs are not fetched.
                if (kLanc.bVersi14) {
                    XmlTextReader yrea = new XmlTextReader(kOffice.ksPathXml);
                    yrea.WhitespaceHandling = WhitespaceHandling.None;
                    yrea.XmlResolver = null;
                    XmlDocument ydoc = new XmlDocument();
                    ydoc.Load(yrea);
                    yrea.Close();
                    // 小 - document
                    readNode(ydoc.DocumentElement, kRooc_Root == null);
                }
                /// 小 - 処理概要
                WELTERIX.VLand.bob.ggDivi(0, "용지 설정 지정하기");
                // The numeric arguments are ggDivi's own entry path. knQuota and ko_divi are
                // filled in on whatever entry it returns.
                TDivi yrd = WELTERIX.VLand.bob.ggDivi(0, 0, "용지 설정 및 여백 설정");
                yrd.knQuota = 8;
                yrd = WELTERIX.VLand.bob.ggDivi(0, 0, 0, "용지 설정 A4");
                yrd.ko_divi = kOffice.x_document.PageSetup.PaperSize;
                yrd = WELTERIX.VLand.bob.ggDivi(0, 0, 1, "여백 설정");
                // If the margins cannot be read, Eat_Root returns false and skips everything after
                // this point.
                try {
                    yrd.ko_divi = VPageSetup.gsMargin_pageSetup(kOffice.x_document.PageSetup);
                } catch {
                    return false;
                }
                ///
                foreach (Microsoft.Office.Interop.Word.Window ycon in kOffice.x_document.Windows) {
                    foreach (Microsoft.Office.Interop.Word.Pane ypan in ycon.Panes) {
                        try {
                            int xchous = 0;
                            nCounPage = (short)(ypan.Pages.Count);
                            foreach (Microsoft.Office.Interop.Word.Page ypag in ypan.Pages) {
                                xchous++;
                                foreach (Microsoft.Office.Interop.Word.Break ybrea in ypag.Breaks) {
                                    if (xchous == 2) {
                                        nRangePage2 = ybrea.Range.Start;
                                        break;
                                    } else if (xchous == 3) {
                                        nRangePage3 = ybrea.Range.Start;
                                        break;
                                    }
                                }
                            }
                            break; ///
                        } catch {
                            break;
                        }
                    }
                    break; ///
                }

                ///
                // 小 - ページ番号候補と　ヘッダー・フッター候補
                ZNameCandi yzna = null;
                VPageNumbers yvpag = null;
                // Only the first section is read, and its headers come before its footers. The
                // first header or footer that has page numbers becomes yvpag. The first one
                // without page numbers that eat_znameCandi accepts becomes yzna; a rejected one is
                // reset so the next can be tried.
                foreach (Microsoft.Office.Interop.Word.Section ysec in kOffice.x_document.Sections) {
                    foreach (Microsoft.Office.Interop.Word.HeaderFooter yhea in ysec.Headers) {
                        // ページ番号候補
                        if (yhea.PageNumbers.Count > 0) {
                            if (yvpag == null) {
                                yvpag = new VPageNumbers();
                                yvpag.eatRome_pageNumbers(yhea, false);
                            }
                        } else if (yzna == null) {
                            yzna = new ZNameCandi();
                            if (!yzna.eat_znameCandi(yhea, false)) {
                                yzna = null;
                            }
                        }
                    }
                    foreach (Microsoft.Office.Interop.Word.HeaderFooter yfoo in ysec.Footers) {
                        if (yfoo.PageNumbers.Count > 0) {
                            if (yvpag == null) {
                                yvpag = new VPageNumbers();
                                yvpag.eatRome_pageNumbers(yfoo, true);
                            }
                        } else if (yzna == null) {
                            yzna = new ZNameCandi();
                            if (!yzna.eat_znameCandi(yfoo, true)) {
                                yzna = null;
                            }
                        }
                    }
                    break; ///
                }
                // 小 - ハイパーリンクの追加
                foreach (Microsoft.Office.Interop.Word.Hyperlink yhype in kOffice.x_document.Hyperlinks) {
                    if (zhyperlink != null) {
                        break;
                    }
                    zhyperlink = new ZHyperlink();
                    zhyperlink.land_zhyperlink = this;
                    zhyperlink.eat_zhyperlink(yhype);
                    break; // 一個 ///
                }

                WELTERIX.VLand.bob.ggDivi(1, "자료 입력과 서식 지정하기");
                WELTERIX.VLand.bob.ggDivi(2, "표와 차트 작성하기");
                // 小 - 脚注
                VFootNote _footNote = null;
                VLand yroy = (VLand)kRooc_Root;
                if (yroy != null) {
                    _footNote = yroy.footNote;
                }
                footNote.eat_footNote(kOffice.x_document, _footNote);
                // 小 - 図形類
                EatShapes(kOffice.x_document.Shapes, kRooc_Root == null ? true : false);
                ///
                foreach (InlineShape yinl in kOffice.x_document.InlineShapes) {
                    WdInlineShapeType yxType = yinl.Type;
                    // Each inline chart replaces any chart kept so far, so the last inline chart
                    // wins, along with its range start.
                    if (yxType == WdInlineShapeType.wdInlineShapeChart) {
                        if (yinl.Chart == null) {
                            continue;
                        }
                        zchartRome = new ZChartRome();
                        zchartRome.eat2007_zchart(yinl);
                        zchartRome.nStart_zchart = (Int16)yinl.Range.Start;
                    }else if (yxType == WdInlineShapeType.wdInlineShapePicture || yxType == WdInlineShapeType.wdInlineShapeLinkedPicture) {
                        string yindex = yinl.AlternativeText;
                        bool bWordArt = false;
                        if (yindex != null) {
                            // An inline picture whose alternative text has no backslash, or only
                            // one at index 0, is taken as WordArt. For example, "" gives -1 and
                            // counts as WordArt, while "a\b" gives 1 and counts as a picture. Null
                            // text counts as a picture.
                            if (yindex.IndexOf('\\') <= 0) {
                                bWordArt = true;
                            }
                        }
                        if (bWordArt) {
                            try {
                                if (zwordArtz_land == null) {
                                    zwordArtz_land = new ZWordArt(yinl, yinl.TextEffect, false);
                                }
                                continue;
                            } catch {
                                zwordArtz_land = null;
                                continue;
                            }
                        }
                        if (zpicture_land == null) {
                            zpicture_land = new ZPicture(yinl, false);
                            if (!zpicture_land.bDelet) {
                                continue;
                            }
                            zpicture_land = null;
                        }
                        if (!bPictuSearch1) {
                            bPictuSearch1 = true;
                        } else if (!bPictuSearch2) {
                            bPictuSearch2 = true;
                        }
                    }
                    
                }
 
                foreach (Microsoft.Office.Interop.Word.Field yfie in kOffice.x_document.Fields) {
                    Microsoft.Office.Interop.Word.WdFieldType yxType = yfie.Type;
                    // An IncludePicture field is handled like an inline picture: the first one is
                    // kept and later ones set the extra-picture flags.
                    if (yxType == WdFieldType.wdFieldIncludePicture) {
                        if (zpicture_land == null) {
                            zpicture_land = new ZPicture(yfie.InlineShape, false);
                            if (!zpicture_land.bDelet) {
                                continue;
                            }
                            zpicture_land = null;
                        }
                        if (!bPictuSearch1) {
                            bPictuSearch1 = true;
                        } else if (!bPictuSearch2) {
                            bPictuSearch2 = true;
                        }
                    } else if (yxType == WdFieldType.wdFieldEmbed) {
                        eatChartOle(yfie);
                    }
                }

                // Comparison instances match their remaining shapes against the root only after
                // EatShapes has filled qPaulShape.
                if (kRooc_Root != null) {
                    digeWordStud(false, false);
                }
                eatParag(kRooc_Root==null, kOffice.x_document);
                return true;
            }

            /// <summary>
            /// Runs after Eat_Root has filled the fields. Which instance is treated as the root is
            /// decided again here, from bob.kb_eatStud_root rather than from kRooc_Root.
            /// </summary>
            public void rin_land() {
                bool _bCrit = !WELTERIX.VLand.bob.kb_eatStud_root;
                if (zhyperlink != null) {
                    zhyperlink.rin_zhyperlink();
                }
                eatTables(_bCrit, kOffice.x_document.Tables);

                // 小 - グラフ
                if (zchartRome != null) {
                    zchartRome.drin_zchart();
                }
               
                /// 小 - 脚注
                footNote.drink_footnote();
                /// 小 - 処理概要
                TDivi yrd = WELTERIX.VLand.bob.ggDivi(2, 2, 8, "차트 위치");
                yrd.knQuota = 3;
                if (zchartRome != null && ztable1_land != null) {
                    if (ztable1_land.nStart_ztable < zchartRome.nStart_zchart) {
                        yrd.ko_divi = "표 아래";
                    }
                }
                // Example: if nRangePage2 is 1200 and the WordArt starts at 800, a message is
                // appended; at 1500, sPageBreak2 becomes "Ok" below.
                if (zwordArtz_land != null && !posWordArt) {
                    if (nRangePage2 > 0) {
                        if (zwordArtz_land.nStart_zwordArt < nRangePage2) {
                            sPageBreak2 += "워드아트가 1페이지에 있다., ";
                        }
                    }
                }
                if (nRangePage3 > 0) {
                    if (zchartRome != null) {
                        if (zchartRome.nStart_zchart >= nRangePage3) {
                            sPageBreak3 += "차트가 3페이지에 있다, ";
                        }
                    }
                }
                // When the break position is still 0, the page result stays an empty string
                // instead of "Ok".
                if (nRangePage2 > 0 && sPageBreak2 == "") {
                    sPageBreak2 = "Ok";
                }
                if (nRangePage3 > 0 && sPageBreak3 == "") {
                    sPageBreak3 = "Ok";
                }
                yrd = WELTERIX.VLand.bob.ggDivi(2, 0, 0, "페이지 나누기");
                yrd.knQuota = 2;
                yrd.kkbMan_divi = true;
                yrd.ko_divi = sPageBreak2;
                
                yrd = WELTERIX.VLand.bob.ggDivi(3, 0, 0, "페이지 나누기");
                yrd.knQuota = 2;
                yrd.kkbMan_divi = true;
                yrd.ko_divi = sPageBreak3;
				
            }

            /// <summary>
            /// Each non-empty paragraph is wrapped in a VPaul and, if the wrapper got text, fed to
            /// vmegazi in document order. The one-element list means exactly one wrapper is made
            /// per paragraph.
            /// </summary>
            private void eatParag1(bool _bCrit, Microsoft.Office.Interop.Word.Document _document, Microsoft.Office.Interop.Word.Paragraphs _yparas, bool _bShape) {
                foreach (Microsoft.Office.Interop.Word.Paragraph yobj in _yparas) {
                    Microsoft.Office.Interop.Word.Range yRang = yobj.Range;
                    int ystart = yRang.Start;
                    if (yRang.End - ystart < 1) {
                        continue;
                    }
                    ///
                    ArrayList _qPaulLine1 = new ArrayList();
                    _qPaulLine1.Add(yRang);
                    foreach (Microsoft.Office.Interop.Word.Range _yRang in _qPaulLine1) {
                        VPaul _yline = new VPaul(_yRang);
                        if (_yline.s_paul != null) {
                            vmegazi.eat_megazi(_yline);
                        }
                    }
                }
            }

            public void eatParag(bool _bCrit, Microsoft.Office.Interop.Word.Document _document) {
                eatParag1(_bCrit, _document, _document.Paragraphs, false);
            }

            /// <summary>
            /// Linear search that returns the first remaining wrapper whose text gbEqual_scri
            /// accepts against _pa's text at the 0.5 setting. It returns null when _pa is null or
            /// nothing matches.
            /// </summary>
            public VPaul gShapeEqual(VPaul _pa) {
                if (_pa==null) {
                    return null; ///
                }
                foreach (VPaul yp in qPaulShape) {
                    if (Scri.UScri.gbEqual_scri(_pa.s_paul, yp.s_paul, 0.5)) {
                        return yp; ///
                    }
                }
                return null; ///
            }

            /// <summary>
            /// Must only run when a root exists, because yroo is dereferenced at once. It fills the
            /// text box and WordArt slots that pairing left empty, and removes each matched wrapper
            /// so the other search cannot take it.
            /// </summary>
            public void digeWordStud(bool _bHunmin, bool _bLeader) {
                VLand yroo = (VLand)kRooc_Root;

                if (yroo.ztextbox_land!=null && ztextbox_land == null) {
                    VPaul _ysha = gShapeEqual(yroo.ztextbox_land.paul_jeun);
                    if (_ysha != null) {
                        ztextbox_land = new ZTextBox(_ysha, _bLeader);
                        qPaulShape.Remove(_ysha);
                    }
                }
                // This fallback applies to WordArt only when the root's bVersi14 is false, the
                // same rule as in eatShapeStud1.
                if (!kLanc.bVersi14 && yroo.zwordArtz_land!=null && zwordArtz_land==null) {
                    VPaul yshape = gShapeEqual(yroo.zwordArtz_land.paul_jeun);
                    if (yshape!=null) {
                        zwordArtz_land = new ZWordArt();
                        zwordArtz_land.paul_jeun = yshape;
                        zwordArtz_land.cook_zwordArt(_bHunmin, _bLeader);
                        qPaulShape.Remove(yshape);
                    }
                }
            }

            //
            public bool eatTables(bool _bCrit, Microsoft.Office.Interop.Word.Tables _tables) {
                // Without a root, or when the root lacks either table, tables are taken in order:
                // the first becomes table_land, the second becomes ztable1_land, and later ones
                // are ignored.
                bool bdigitize = false;
                if (_bCrit) {
                    bdigitize = true;
                } else {
                    VLand yroo = (VLand)kRooc_Root;
                    if (yroo.table_land == null) {
                        bdigitize = true;
                    } else if (yroo.ztable1_land == null) {
                        bdigitize = true;
                    }
                }
                if (bdigitize) {
                    foreach (Microsoft.Office.Interop.Word.Table ytab in _tables) {
                        if (table_land == null) {
                            table_land = new VTable();
                            table_land.Eat_table(ytab, this);
                        } else if (ztable1_land == null) {
                            ztable1_land = new ZTable1Rome();
                            ztable1_land.eat_ztable1(ytab);
                        }
                    }
                } else {
                    // When the root has both tables, the first table is sorted by gbAffinity
                    // against the root's two table texts, and the next table fills the other slot.
                    // For example, if the first table matches the root's ZTable1 text, it becomes
                    // ztable1_land and the second becomes table_land.
                    foreach (Microsoft.Office.Interop.Word.Table ytab in _tables) {
                        if (table_land == null && ztable1_land == null) {
                            string sText = ytab.Range.Text;
                            VLand yroo = (VLand)kRooc_Root;
                            if (Scri.UScri.gbAffinity(sText, yroo.table_land.sText_table, yroo.ztable1_land.sText_ztable1)) {
                                table_land = new VTable();
                                table_land.Eat_table(ytab, this);
                            } else {
                                ztable1_land = new ZTable1Rome();
                                ztable1_land.eat_ztable1(ytab);
                            }
                        } else if (table_land == null) {
                            table_land = new VTable();
                            table_land.Eat_table(ytab, this);
                        } else if (ztable1_land == null) {
                            ztable1_land = new ZTable1Rome();
                            ztable1_land.eat_ztable1(ytab);
                        }
                    }
                }
                return true;
            }
        }
    }
}
