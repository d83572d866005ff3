/*
 * Corrects a raw refractive code for temperature in two quadratic Lagrange stages. For each of
 * three adjacent TcTable rows, it interpolates a correction across the three Chazhi code nodes. It
 * then interpolates those three corrections across the temperature and adds the rounded result to
 * the code.
 */
namespace DataTransfer.myClass
{
    public class RITcTable
    {
        public static int[] Chazhi = new int[] { 0x12B, 0x1F1A, 0x43F6 };
        /// <summary>
        /// 42 rows of 3 entries. Each column belongs to one Chazhi node, and each row is selected
        /// by the rounded Temperature used as a row index.
        /// </summary>
        public static int[] TcTable = new int[] { //折射温补表修正值
                    -143, -278, -395,  //-20
                    -139, -266, -376,  //-19 
                    -133, -253, -357,  //-18 
                    -129, -241, -338,  //-17 
                    -123, -230, -320,  //-16 
                    -117, -217, -301,  //-15
                    -113, -203, -282,  //-14 
                    -106, -189, -263,  //-13 
                    -99, -175, -242,   //-12 
                    -92, -161, -223,   //-11 
                    -84, -147, -202,   //-10 
                    -77, -133, -180,    //-9
                    -70, -119, -162,    //-8
                    -61, -105, -143,    //-7
                    -54, -91, -121,     //-6
                    -46, -77, -102,     //-5
                    -37, -61, -81,      //-4
                    -29, -46, -62,      //-3
                    -19, -30, -40,      //-2
                    -10, -16, -22,      //-1
                    0, 0, 0,            //0
                    10, 16, 22,         //1
                    20, 32, 40,         //2
                    30, 49, 62,         //3
                    41, 65, 84,         //4
                    51, 81, 105,        //5
                    63, 97, 124,        //6
                    74, 114, 146,       //7
                    86, 132, 168,       //8
                    97, 148, 189,       //9
                    110, 166, 211,      //10
                    122, 183, 233,      //11
                    135, 201, 254,      //12
                    148, 219, 276,      //13
                    161, 238, 298,      //14
                    175, 254, 320,      //15
                    188, 275, 341,      //16
                    202, 293, 363,      //17
                    217, 311, 385,      //18
                    231, 330, 407,      //19
                    246, 348, 431,      //20
                    260, 367, 453}; //21

        public static long RiTcCal(long ri, double Temperature)
        {
            long ri1 = ri;
            int aa, bb, cc;
            double T1;

            // 进行动态温补调整，
            aa = (int)(System.Math.Round(Temperature));
            bb = aa - 1;
            cc = aa + 1;
            // Rows are bb to cc, so the rounded temperature 41 and 0 are shifted to keep three
            // valid rows. Only rounded values from 0 to 41 stay inside the 42-row table.
            if (aa == 41)
            {
                bb = 39;
                aa = 40;
                cc = 41;
            }
            else if (aa == 0)
            {
                bb = 0;
                aa = 1;
                cc = 2;
            }

            double[] ri2 = new double[3];
            //用拉格朗日法查表
            long k1 = Chazhi[0], k2 = Chazhi[1], k3 = Chazhi[2];
            for (int i = 0; i < 3; i++)
            {
                long[] ri3 = new long[3] { TcTable[(bb + i) * 3 + 0], TcTable[(bb + i) * 3 + 1], TcTable[(bb + i) * 3 + 2] };
                // Computed in long and only then stored as double, so each term is truncated
                // before the conversion.
                ri2[i] = (ri1 - k2) * (ri1 - k3) * ri3[0] / ((k1 - k2) * (k1 - k3)) +
                                        (ri1 - k1) * (ri1 - k3) * ri3[1] / ((k2 - k1) * (k2 - k3)) +
                                        (ri1 - k1) * (ri1 - k2) * ri3[2] / ((k3 - k1) * (k3 - k2));
            }

            // The nodes are whole rows one apart, so the denominators are 2, -1 and 2. For
            // Temperature 0.3 the nodes are 0, 1 and 2, and the curve is evaluated at 0.3.
            T1 = ((Temperature - aa) * (Temperature - cc) * ri2[0] / ((bb - aa) * (bb - cc)) +
                      (Temperature - bb) * (Temperature - cc) * ri2[1] / ((aa - bb) * (aa - cc)) +
                      (Temperature - bb) * (Temperature - aa) * ri2[2] / ((cc - bb) * (cc - aa)));
            // The rounded correction is added to the original code, which is returned in the same
            // units.
            ri1 += (long)System.Math.Round(T1);
            return ri1;
        }
    }
}
