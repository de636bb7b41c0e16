/*
 * Names aspects of an Excel cell, numbered from 0 in the order declared.
 */
namespace WELTERIX.Exce
{
    public enum xeViscera
    {
        basic,
        formula,
        numbeForma,
        conditi,
        fillColo,
        alignme,
        fontEffec,
        valida
    }

}
