/*
 * Declares the program's shared enums. None of them sets explicit values, so each member's integer
 * is its position counting from 0. The first member is also the value of any field of that type
 * that is never assigned.
 */
namespace WELTERIX
{
    public enum eeKindChar
    {
        number,
        alphabe,
        hanguu,
        ideogra,
        ghost,
        other
    }

    public enum xEgg
    {
        /// <summary>
        /// dirt is 0, so every new field of this type starts as dirt.
        /// </summary>
        dirt,
        eated,
        digested,
        spawn,
        InQrule,
        optiOff,
        notNull
    }

    public enum xeMetamorphosis
    {
        norm_m,
        emptyFile,
        zeroPoint,
        absentFile,
        wrongFile
    }

    public enum xeMutant
    {
        norm,               // 일반 종
        leaders,            // 수강자
        jail,               // 수감자
        civilser,           // 합격자
        civilse1            // 합격생
    }

    public enum xeSubj
    {
        power,
        excel,
        hangul,
        word,
        access,
        jungUm,
        wordall,
        mix,
        report
    }

    public enum xeSupervise
    {
        /// <summary>
        /// Adding a member anywhere but the end shifts every later value. For example, inserting
        /// one after itq would make diat equal 2.
        /// </summary>
        itq,
        diat,               // 상공회의소
        prometric,
        students,           // 수강생
        korcham,
        korcham2,
        korcham3,
        munser,
        munserPu,           // 꽥 교부용
        god,
        gartalin,
        ina
    }

    public enum xeUser
    {
        god,
        solution,
        aso,
        cnc,
        web,
        tatrix
    }
}
