/*
 * Holds one guide page: its texture name, message id, 1-based number and the total page count.
 */
using UnityEngine;

public class GuideCellData {
    public string strTex;
    public string strDesc;
    public int number = 0;
    public int max = 0;
    public GuideCellData(int number, string strTex, string strDesc, int max) {
        this.number = number;
        this.strTex = strTex;
        this.strDesc = strDesc;
        this.max = max;
    }

}
