/*
 * Writes one custom slide show into bob's TDivi tree: a fixed "Ok" marker, the show's name, and
 * its slide labels collected in a sorting CArray.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VNamedSlideShow
    {
        public VNamedSlideShow() { }
                
        public void eat_namedshow(PowerPoint.NamedSlideShow _na, VLand _land) {

            CArray ca = new CArray();
            ca.kb_greaterThen = true;
            ca.kb_sort_carr = true;

            // SlideIDs arrives as an object array. Zero IDs are skipped, while an ID missing from
            // haSlideId yields a null label that is still added.
            foreach (int id in (object[])_na.SlideIDs)
            {
                if (id != 0) 
                {
                    string ssNam = (string)_land.haSlideId[id];
                    ca.yAdd_carray(ssNam);
                
                }            
            }
            
            TDivi d=WELTERIX.VLand.bob.ggDivi(2, 2, "쇼 재구성 작성");
            d.knQuota = 9;

            TDivi d1=WELTERIX.VLand.bob.ggDivi(2, 2, 0, "작성");
            d1.NewCarra(false, false);
            d1.ko_divi = "Ok";

            d1 = WELTERIX.VLand.bob.ggDivi(2, 2, 1, "이름 입력");
            d1.eAbnor = TDivi.eAbnorma.text;
            d1.NewCarra(false, false);
            d1.ko_divi = _na.Name;

            d1 = WELTERIX.VLand.bob.ggDivi(2, 2, 2, "재구성된 슬라이드 번호");
            d1.NewCarra(false, true);
            d1.ko_divi = ca;
 
        }

    }

}
