/*
 * Awake writes a text file under the Balance folder of the data path, listing 61 values stepped
 * linearly from 25000 toward 100000, each rounded down to a multiple of 1000. Test writes doubled
 * per-step values and coin totals.
 */
using UnityEngine;

public class Testss : MonoBehaviour
{
	void Awake()
    {
        WriteDivid(25000, 100000, 61, "upgrade_coin");
	}

	void CheckMD5Hash()
    {
    }

	void Test()
    {
		string write_filename = Application.dataPath + "/Balance/" + "test" + ".txt";
		using (System.IO.StreamWriter sw = new System.IO.StreamWriter(write_filename))
		{
			int total_loot = 0;
			int total_boss = 0;

			for (int i = 0; i < 100; ++i)
            {
				float t = i * 0.01f;

                int v = Mathf.CeilToInt(Mathf.Lerp(7, 65, t));
                sw.WriteLine(v * 2);

                total_loot += v * 29;
                total_boss += v * 2;
            }

            sw.WriteLine("Total Simulated Coin : " + total_loot);
            sw.WriteLine("Total Boss Reward Coin : " + total_boss);
            sw.WriteLine("Total : " + (total_loot + total_boss));
        }	
    }

    void WriteDivid(float start, float end, int div_count, string file_name)
    {
        string write_filename = Application.dataPath + "/Balance/" + file_name + ".txt";
        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(write_filename))
        {
            for (int i = 0; i < div_count; ++i)
            {
                // t runs from 0 to (div_count-1)/div_count, so end itself is never written; for
                // i=60 of 61, v is about 98770.
                float t = (float)i / div_count;
                float v = Mathf.Lerp(start, end, t);
                // Subtracting the remainder rounds positive values down to a thousand, for example
                // 26229.5 becomes 26000.
                v -= v % 1000;

                sw.WriteLine((int)v);
            }
        }
    }
}
