/*
 * Matrix kinds Matrix0 through MatrixMN, numbered 0 to 4.
 */
namespace Torvadex.Torvadex.VO.Forms {
	public enum FormTableMatrixType {
		Matrix0 = 0,
		Matrix1 = 1,
		MatrixM1 = 2,
		Matrix1N = 3,
		MatrixMN = 4
	}
}
