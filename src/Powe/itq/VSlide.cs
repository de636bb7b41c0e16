/*
 * Reads one slide of the itq PowerPoint layout into the shared result tree, chosen by index. Index
 * 0 records title-slide WordArt, text shapes, pictures and other shapes. Index 1 records
 * hyperlinks and passes the shapes to VRome2, and index 2 builds numbered text-bullet entries and
 * movie entries. Index 3 passes the slide to VRome4, and index 4 records the first chart and the
 * look of each non-title shape. Indexes above 4 write nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.itq;

namespace WELTERIX.Powe.itq
{
	class VSlide
	{
		/// <summary>
		/// Collects the text-bullet nodes for slide index 2. It is added to VLand.land.gauche
		/// before those nodes are filled.
		/// </summary>
		public Exult exult = new Exult();

		public VSlide(_Slide _sl, int _nInde)
		{
			TDivi exult0, div0, wDivi, wDiviSub, wDiviHang;
			if (_nInde == 0)
			{
				exult0 = VLand.bob.ggDivi(1,"슬라이드 1, 제목");
				exult0.knQuota = 40;
				exult0.kb_shareGrand = true;
				// One try wraps the whole loop, so an exception outside the inner handlers stops
				// processing the rest of the slide's shapes.
				try
				{
					foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _sl.Shapes)
					{
						// Placeholders are skipped on the title slide, so only non-placeholder
						// shapes are recorded.
						if(sh.Type != Microsoft.Office.Core.MsoShapeType.msoPlaceholder)
						{
							if(Qa.gbWordArt(sh))
							{
								wDivi = exult0.prow("워드아트");
								div0 = wDivi.prow("타입");
								// If PresetShape throws, the shape is read from
								// TextFrame.TextRange instead: content, font name, colour and
								// effects. Then continue bypasses the TextEffect path.
								try
								{
									div0.ko_divi = sh.TextEffect.PresetShape;
								}
								catch
								{
									div0 = wDivi.prow("내용");
									div0.nScript = 1;
		                            TextRange trE = sh.TextFrame.TextRange;
		                            div0.ko_divi = trE.Text;

									div0 = wDivi.prow("글꼴");
									div0.kb_cutShare = true;

									wDiviSub = div0.prow("이름");
									wDiviSub.ko_divi = Qa.gsFontName(trE); 
									wDiviSub = div0.prow("색");
									wDiviSub.ko_divi = tatf.gColor(trE.Font.Color.RGB); 
									wDiviSub = div0.prow("효과");
									wDiviSub.ko_divi = Qa.gCarFontEffec(trE,false); 
									continue;
								}

				                // This is reached only when PresetShape was read, and the content
				                // then comes from TextEffect.
				                div0 = wDivi.prow("내용");  div0.nScript = 1; div0.ko_divi = sh.TextEffect.Text;

			                    div0 = wDivi.prow("글꼴");
                                div0.kb_cutShare = true;

			                    wDiviSub = div0.prow("이름");
								try
								{
    			                    wDiviSub.ko_divi = sh.TextEffect.FontName; 

                                    CArray gCarFontEffec = Qa.gCarFontEffec(sh.TextEffect);
                                    // The effect node is written only when at least one effect was
                                    // found.
                                    if(gCarFontEffec.Count>0)
                                    {
    			                        wDiviSub = div0.prow("효과");
    			                        wDiviSub.ko_divi = gCarFontEffec; 
                                    }
                                    // Every WordArt shape ends with continue, so it never reaches
                                    // the text, picture or other-shape branches.
                                    continue;
								}
								catch
								{continue;
								}
							}

							// For a shape with text, the shape kind and shadow fill slots 0 and 1
							// of the shape node. Then come the text, the font name, size, colour
							// and effects, and the fill.
							if(sh.HasTextFrame==Microsoft.Office.Core.MsoTriState.msoTrue && sh.TextFrame.HasText==Microsoft.Office.Core.MsoTriState.msoTrue)
							{
								wDivi = exult0.prow("글자있는 도형");

								wDiviSub = wDivi.prow("도형");
								wDiviHang = wDiviSub.ggmDaug(0,"모양");
								wDiviHang.ko_divi = Qa.gsTypeShape(sh);
								wDiviHang = wDiviSub.ggmDaug(1,"그림자");
								wDiviHang.ko_divi = Qa.goShadowFormat(sh.Shadow);

		                        TextRange tr = sh.TextFrame.TextRange;
		                        
		                        div0 = wDivi.prow("텍스트");
		                        div0 = div0.prow("내용");  
		                        div0.nScript = 1; 
		                        div0.ko_divi = tr.Text;

							    div0 = wDivi.prow("글꼴");
                                div0.kb_cutShare = true;

							    wDiviSub = div0.prow("이름");
				                wDiviSub.ko_divi = Qa.gsFontName(tr); 
				                wDiviSub = div0.prow("크기");
    				            wDiviSub.eAbnor = TDivi.eAbnorma.fontSize;
				                wDiviSub.ko_divi = Qa.goFontSize(tr); 
				                wDiviSub = div0.prow("색");
				                wDiviSub.ko_divi = tatf.gColor(tr.Font.Color.RGB); 
				                wDiviSub = div0.prow("효과");
				                wDiviSub.ko_divi = Qa.gCarFontEffec(tr,false); 

					            wDiviSub = wDivi.prow("채우기 효과");
					            wDiviSub.ko_divi = Qa.gcaFill(sh); 

							}
							else if(Qa.gsTypeShape(sh) == "그림")
							{
								wDivi = exult0.prow("그림");
								try
								{
									wDiviSub = wDivi.prow("크기");
									_size a3 = new _size();
    								a3.www = sh.Width;
    								a3.hhh = sh.Height;
					                wDiviSub.ko_divi = a3;

					                if(sh.PictureFormat.TransparentBackground == Microsoft.Office.Core.MsoTriState.msoTrue)
					                {
    					                wDiviSub = wDivi.prow("투명 배경 색");
    					                wDiviSub.ko_divi = tatf.gColor(sh.PictureFormat.TransparencyColor);
					                }

					                // The transparency node is created before Fill.Transparency is
					                // read, so it stays empty if the read throws.
					                try
					                {
					                    wDiviSub = wDivi.prow("투명도");
					                    float f = sh.Fill.Transparency;
                                        wDiviSub.ko_divi = f;
					                }
					                catch
					                {
					                }
					                continue;
								}
								catch
								{continue;
								}
							}
							else
							{
								wDivi = exult0.prow("도형");

								wDiviSub = wDivi.prow("타입");
								wDiviSub.ko_divi = Qa.gsTypeShape(sh);
								wDiviSub = wDivi.prow("채우기");
								wDiviSub.ko_divi = Qa.gcaFill(sh); 
								wDiviSub = wDivi.prow("도형 효과");
								wDiviSub.ko_divi = sh.SoftEdge.Type; 
							}
						}//if(sh.Type != Microsoft.Office...)
					}//foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _sl.Shapes)
				}

				catch
				{
				}
			}

			else if(_nInde == 1)//슬라이드 2, 목차
			{
				// Hyperlinks are read first. Their address and display text then go into slots 0
				// and 1 of a separate hyperlink node under division 2, with quota 10 and shared
				// quota.
				exult0 = VLand.bob.ggDivi(2, "슬라이드 2, 목차");

				VHyperlink vh = new VHyperlink();
			    vh.eat_hyper(_sl.Hyperlinks);

				wDivi = VLand.bob.ggDivi(2,1, "하이퍼링크");
				wDivi.knQuota = 10;
				wDivi.kb_shareQuo = true;

				wDiviSub = wDivi.ggmDaug(0,"주소");
				wDiviSub.ko_divi = vh.sAddress_hyper;
				wDiviSub = wDivi.ggmDaug(1,"대상");
				wDiviSub.ko_divi = vh.sDisplay_hyper;

				VRome2 vr = new VRome2(); 
				vr.eat_vrome2(_sl.Shapes); 
                return;
			}
			else if(_nInde == 2) //슬라이드 3, 텍스트
			{
				// The list is named and registered with the land before any bullet entries exist,
				// and drin_textBul adds to it afterwards.
				exult.name = "textBullet";
				VLand.land.gauche.Add(exult);

				exult0 = VLand.bob.ggDivi(3,"슬라이드 3, 텍스트");
				exult0.knQuota = 60;
				exult0.kb_valueClause = true;
				exult0.eAbnor = TDivi.eAbnorma.tolerant;

				VTextBullet vTextBul = null ;
				int count=0;

				foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _sl.Shapes)
				{
                    // Content placeholders pass alongside ordinary shapes, and all other
                    // placeholders are skipped.
                    if (sh.Type != Microsoft.Office.Core.MsoShapeType.msoPlaceholder || sh.Name.StartsWith("Content"))
					{
					    if (sh.HasTextFrame==Microsoft.Office.Core.MsoTriState.msoTrue && sh.TextFrame.HasText==Microsoft.Office.Core.MsoTriState.msoTrue)
					    {
						    vTextBul = new WELTERIX.Powe.itq.VTextBullet();
						    // count grows only for shapes that eat_textBul accepts, so entries are
						    // numbered without gaps. If the second text shape is rejected, the
						    // third becomes entry 2.
						    if(!vTextBul.eat_textBul(sh))
						    {
							    vTextBul = null;
						    }
						    else
						    {
							    vTextBul.drin_textBul(count+=1,exult0,exult);
						    }
					    }
					    else//graphic
					    {
						    // A shape without text is recorded only if it is a movie, by name with
						    // quota -10. A failure reading MediaType skips the shape.
						    try
						    {
							    if(sh.MediaType == Microsoft.Office.Interop.PowerPoint.PpMediaType.ppMediaTypeMovie)
							    {
								    wDivi = exult0.prow("동영상 삽입");

								    wDiviSub = wDivi.prow("파일");
								    wDiviSub.knQuota = -10;
								    wDiviSub.ko_divi = sh.Name;
							    }
						    }
						    catch
						    {}
					    }
                    }
				}
			}

			else if(_nInde == 3)//슬라이드 4, 조직도
			{
				// This index writes nothing itself, and VRome4.eat_vrome4 handles the slide's
				// shapes.
				VRome4 vr = new VRome4(); 
				vr.eat_vrome4(_sl.Shapes); 
				return;
			}
			
			else if(_nInde == 4) //슬라이드 5, 이미지, 동영상, Ole 개체
			{
				// A single VChart serves the slide. Once its bHasAte is set, later chart shapes
				// fall through to the ordinary-shape branch.
				VChart vChart = new VChart();
				exult0 = VLand.bob.Gdivi(5);
				foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _sl.Shapes)
				{
				    if(!vChart.bHasAte && VChart.gbChartPopo(sh))
					{
                        vChart.karma(sh.Chart, exult0);
						continue;
					}

					// Title placeholders produce nothing, and every other non-chart shape writes
					// under the same shape-use node.
					if(Qa.gbPlaceholderTitle(sh))	{}
					else
					{
						wDiviSub = exult0.prow("도형 이용");
						wDivi = wDiviSub.prow("도형 모양");
						wDivi.knQuota = 5;
						wDiviHang = wDivi.prow("타입");
						wDiviHang.ko_divi = Qa.gsTypeShape(sh);

						wDiviHang = wDivi.prow("외곽선");
						wDiviHang.ko_divi = sh.Line.Visible;

						wDivi = wDiviSub.prow("내부 색");
						wDivi.knQuota = 5;
						wDiviHang = wDivi.prow("색");
						wDiviHang.ko_divi = tatf.gColor(sh.Fill.ForeColor.RGB);

						// The transparency node is created first, so a failed read leaves it
						// without a value.
						wDiviHang = wDivi.prow("투명");
						try
						{
							wDiviHang.ko_divi = sh.Fill.Transparency;
						}
						catch
						{ MessageBox.Show("uuuuuuu");

						} 

						if(sh.HasTextFrame==Microsoft.Office.Core.MsoTriState.msoTrue && sh.TextFrame.HasText==Microsoft.Office.Core.MsoTriState.msoTrue)
						{
							TextRange textRange = sh.TextFrame.TextRange;
							
							string sss = textRange.Text;
							// Content and font nodes are added only when the text has at least one
							// character.
							if(sss != null && sss.Length >= 1)
							{
								wDivi = wDiviSub.prow("내용");
								wDivi.knQuota = 5;
								wDivi.nScript = 1;
								wDivi.ko_divi = sss;

								wDivi = wDiviSub.prow("글꼴");
								wDivi.knQuota = 5;

				                Qa.sDiviFont(wDivi,textRange); 
							}
						}
					}
				}	
			}
		}//public VSlide(_Slide _sl, int _nInde)
	}//class VSlide

}//namespace EF.Powe.itq
