/*
 * Product lookup modes: code, reference or barcode, numbered 1 to 3.
 */
namespace QuateTor.Domain.Enums
{
    public enum EnumVisualizarProduto
    {
        Codigo = 1,
        ReferenciaProduto = 2,
        Referencia = ReferenciaProduto,
        CodigoBarras = 3
    }
}
