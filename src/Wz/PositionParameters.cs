/*
 * Settable property bag for one line, with no logic of its own: ids, ArticleKind, ordered and
 * scanned quantity, WkladRegeneracyjnyId and DokumentSprzedazyId.
 */
using SelroTro.Ogolne.Consts;

namespace SelroTro.Dokumenty.WZ
{
    public class PositionParameters
    {
        public int Id { get; set; }
        public int ArtykulId { get; set; }
        public ArticleKind ArticleKind { get; set; }
        public int WkladRegeneracyjnyId { get; set; }
        public decimal Ilosc { get; set; }
        public decimal IloscZeskanowana { get; set; }
        public int DokumentSprzedazyId { get; set; }
    }
}
