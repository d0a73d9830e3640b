// Stand-in: the shipped control reads its own texts through this class, which the first
// commit does not hold. Each member returns its own name as a placeholder text; no real
// text is decoded or written here.
namespace Lie3KxprT7r4LLLR2B
{
    internal static class lJbY3r8DjPpVsbY8Ya
    {
        internal static object Afs8emIZA9() { return "Afs8emIZA9"; }
        internal static object B6Whm38o6R() { return "B6Whm38o6R"; }
        internal static object BBUpaJc7aM() { return "BBUpaJc7aM"; }
        internal static object BDB8dQoRYg() { return "BDB8dQoRYg"; }
        internal static object CMd8RlS8Q3() { return "CMd8RlS8Q3"; }
        internal static object CQmpRWE4tD() { return "CQmpRWE4tD"; }
        internal static object DjEpAVn2qs() { return "DjEpAVn2qs"; }
        internal static object FXv8mbpJtX() { return "FXv8mbpJtX"; }
        internal static object G2e8s6oPj0() { return "G2e8s6oPj0"; }
        internal static object H7E8riHAin() { return "H7E8riHAin"; }
        internal static object Hivp1eui4M() { return "Hivp1eui4M"; }
        internal static object JJ88M71wvN() { return "JJ88M71wvN"; }
        internal static object LMt8kt4Ggc() { return "LMt8kt4Ggc"; }
        internal static object LeshG6Wka9() { return "LeshG6Wka9"; }
        internal static object MwUhMvrDUc() { return "MwUhMvrDUc"; }
        internal static object NHI88w6qJC() { return "NHI88w6qJC"; }
        internal static object NqYOdu8IIs() { return "NqYOdu8IIs"; }
        internal static object Nue8wDNIQp() { return "Nue8wDNIQp"; }
        internal static object Ofop8cknEd() { return "Ofop8cknEd"; }
        internal static object Osuh02g10l() { return "Osuh02g10l"; }
        internal static object PVtOQhcaj1() { return "PVtOQhcaj1"; }
        internal static object Pdd83TE9Mo() { return "Pdd83TE9Mo"; }
        internal static object PtqAj2aNWN() { return "PtqAj2aNWN"; }
        internal static object QBbhksGEJn() { return "QBbhksGEJn"; }
        internal static object QIdpHgy0XP() { return "QIdpHgy0XP"; }
        internal static object QIfpDqlj6i() { return "QIfpDqlj6i"; }
        internal static object RF8p08qnTO() { return "RF8p08qnTO"; }
        internal static object Rj2OkivW8g() { return "Rj2OkivW8g"; }
        internal static object SXD8GbSe0M() { return "SXD8GbSe0M"; }
        internal static object T3ihdMDh8L() { return "T3ihdMDh8L"; }
        internal static object U7chbmKXMU() { return "U7chbmKXMU"; }
        internal static object V4W8b3Z1WH() { return "V4W8b3Z1WH"; }
        internal static object WK48OSxWut() { return "WK48OSxWut"; }
        internal static object WtA80WQ57y() { return "WtA80WQ57y"; }
        internal static object YIMhso1WUD() { return "YIMhso1WUD"; }
        internal static object YMVpkPJq83() { return "YMVpkPJq83"; }
        internal static object Yt5pU518cf() { return "Yt5pU518cf"; }
        internal static object a1M8XgrMRT() { return "a1M8XgrMRT"; }
        internal static object a8TpdUXrAb() { return "a8TpdUXrAb"; }
        internal static object aXN8gfGyUF() { return "aXN8gfGyUF"; }
        internal static object dfk8HQm51G() { return "dfk8HQm51G"; }
        internal static object dtMh3VFOP7() { return "dtMh3VFOP7"; }
        internal static object eePhR0hyfE() { return "eePhR0hyfE"; }
        internal static object eej8Q6mww4() { return "eej8Q6mww4"; }
        internal static object fXHpKsXVsf() { return "fXHpKsXVsf"; }
        internal static object hSPACwuTOe() { return "hSPACwuTOe"; }
        internal static object hyDp3VCxX4() { return "hyDp3VCxX4"; }
        internal static object iTipOgddEN() { return "iTipOgddEN"; }
        internal static object jkU8Cx0ZAL() { return "jkU8Cx0ZAL"; }
        internal static object kqa8KcKlqF() { return "kqa8KcKlqF"; }
        internal static object lqq8DPucRj() { return "lqq8DPucRj"; }
        internal static object mI3hgfqS9c() { return "mI3hgfqS9c"; }
        internal static object mmopC9Y8bk() { return "mmopC9Y8bk"; }
        internal static object mnW8ue0DIi() { return "mnW8ue0DIi"; }
        internal static object n4npXsWQnv() { return "n4npXsWQnv"; }
        internal static object nDdhXO5TZO() { return "nDdhXO5TZO"; }
        internal static object nECpeEd8wF() { return "nECpeEd8wF"; }
        internal static object ndX8AMLkph() { return "ndX8AMLkph"; }
        internal static object pQE8URX39e() { return "pQE8URX39e"; }
        internal static object pWo8jSuL0U() { return "pWo8jSuL0U"; }
        internal static object qnj8aEvp8a() { return "qnj8aEvp8a"; }
        internal static object sZNpjJOF5W() { return "sZNpjJOF5W"; }
        internal static object sjX81hj7KI() { return "sjX81hj7KI"; }
        internal static object soH8iNrUYV() { return "soH8iNrUYV"; }
        internal static object svyO0CsZ9v() { return "svyO0CsZ9v"; }
        internal static object vRmhwCZ5ec() { return "vRmhwCZ5ec"; }
        internal static object vf4pQX0HMC() { return "vf4pQX0HMC"; }
        internal static object wuE8FO3pQF() { return "wuE8FO3pQF"; }
        internal static object x5e8Y1VWY9() { return "x5e8Y1VWY9"; }
        internal static object xPRpuESdyQ() { return "xPRpuESdyQ"; }
        internal static object xR5piRTI5B() { return "xR5piRTI5B"; }
        internal static object xphhD7r1QN() { return "xphhD7r1QN"; }
        internal static object ybAORTETDn() { return "ybAORTETDn"; }
        internal static object V54() { return "V54"; }
        internal static object V55() { return "V55"; }
    }
}
