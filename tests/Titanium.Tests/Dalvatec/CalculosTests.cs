using Dalvatec.Utilitarios;
using Xunit;

namespace Titanium.Tests.Madeira
{
    // The log volumes that the timber screens record (m³, four decimals).
    public class CalculosTests
    {
        [Fact]
        public void AritmeticoDescontaUmDecimoDaAlturaEDaLargura()
        {
            Assert.Equal(0.36M, Calculos.cubicarToraAritmetico(0.4M, 0.5M, 3M));
        }

        [Fact]
        public void GeometricoEscolheAFormulaPelasMedidasInformadas()
        {
            // With the base measured: the mean of the four sides as the diameter.
            Assert.Equal(0.4752M, Calculos.cubicarToraGeometrico(0.4M, 0.5M, 0.3M, 2M, 0.7854M, 0.6M, 0.7M));
            // No constant: the radius.
            Assert.Equal(0.5655M, Calculos.cubicarToraGeometrico(0.4M, 0.5M, 0.3M, 2M, 0M));
            // A constant and no base: height x width x constant.
            Assert.Equal(0.3142M, Calculos.cubicarToraGeometrico(0.4M, 0.5M, 0.3M, 2M, 0.7854M));
            // Only one side of the base measured: the base is not used.
            Assert.Equal(0.3142M, Calculos.cubicarToraGeometrico(0.4M, 0.5M, 0.3M, 2M, 0.7854M, 0.6M, 0M));
        }
    }
}
