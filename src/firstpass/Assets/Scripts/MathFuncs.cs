/*
 * Supplies random-number helpers plus a title-case routine and comma-separated integer lists
 * stored as strings. The IList extensions shuffle in place with a Fisher–Yates swap and pick
 * random indices through UnityEngine.Random. MathFuncs shares one lazily created System.Random
 * across CheckProbability and both RandomRange overloads, and RandomEnumValue and NormalizedRandom
 * draw through RandomRange. The string-list helpers split on commas, read or write one slot, and
 * join again.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using System.Text;
using System;

public static class Extensions {
    public static void Shuffle<T>(this IList<T> list) {

        System.Random rng = new System.Random();
        int n = list.Count;
        // Each pass swaps slot n with a random slot k in 0..n, fixing the tail from the back;
        // three items take k from 0..2, then 0..1.
        while (n > 1) {
            n--;
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

    public static int PickRandomIndex<T>(this IList<T> source) {

        // The integer overload excludes its upper bound, giving 0..Count-1.
        return UnityEngine.Random.Range(0, source.Count);
    }

    public static int PickRandomIndexWhereNull<T>(this IList<T> source) {
        T val = default(T);


        if (val is ValueType && Nullable.GetUnderlyingType(typeof(T)) == null) {
            string.Format("Cannot instantiate with non-nullable type: {0}", typeof(T));
        }



        // Returns -1 for a null or empty list.
        if (source == null || source.Count == 0) return -1;
        int attempts = 0;
        int i = -1;
        // Samples at random until it hits a null slot. After 100 misses it returns the last
        // sampled index even though that slot holds a value, so callers must recheck it.
        while (true) {
            i = source.PickRandomIndex();

            if (source[i] == null) {
                break;
            } else {
                attempts++;
                if (attempts == 100) {
                    break;
                }
            }
        }

        return i;
    }
}

public class MathFuncs {
    private static System.Random rand;

    public static bool CheckProbability(int prob) {
        if (rand == null) { rand = new System.Random(); }
        // Next(0, 100) yields 0..99, so prob 30 succeeds on 30 of 100 values, prob 0 never
        // succeeds and prob 100 always does.
        int rando = rand.Next(0, 100);
        return (rando < prob);
    }

    public static int RandomRange(int min, int max) {
        if (rand == null) { rand = new System.Random(); }
        // The max is exclusive, and Next throws when min exceeds max.
        int randomNumber = rand.Next(min, max);
        return randomNumber;
    }

    public static float RandomRange(float min, float max) {
        if (rand == null) { rand = new System.Random(); }
        // NextDouble lies in [0,1) and is scaled into [min,max); with min 2, max 6 and a draw of
        // 0.5, the result is 4.
        float mantissa = (float)rand.NextDouble() * (max - min) + min;
        return mantissa;
    }

    public static T RandomEnumValue<T>() {
        var v = Enum.GetValues(typeof(T));
        var t = (T)v.GetValue(RandomRange(0, v.Length));
        return t;
    }


    // Gets a number from the random spectrum multiple times.
    public static float NormalizedRandom(float min, float max, int inverse_dispersion) {

        // Clamping to 1 prevents division by zero. Averaging more draws clusters results near the
        // midpoint, while 1 gives a plain uniform draw.
        if (inverse_dispersion < 1) {
            inverse_dispersion = 1;
        }

        float num = 0;

        for (int i = 0; i < inverse_dispersion; i++) {
            num += MathFuncs.RandomRange(min, max);
        }

        return num / inverse_dispersion;
    }

    public static int NormalizedRandom(int min, int max, int inverse_dispersion) {
        // Using max+1 lets truncation reach max: min 1, max 3 samples [1,4), and the cast yields
        // 1..3.
        float df = NormalizedRandom((float)min, (float)(max + 1), inverse_dispersion);
        int r = (int)df;
        return r;
    }


    public static string toTitleCase(string value) {
        if (value == null) {
            return null;
        }

        if (value.Length == 0) {
            return value;
        }

        StringBuilder sb = new StringBuilder(value);

        // The first character is always raised, and later characters are raised after whitespace
        // and lowered otherwise, so "hELLO wORLD" becomes "Hello World".
        sb[0] = Char.ToUpper(sb[0]);

        for (int i = 1; i < sb.Length; i++) {
            if (Char.IsWhiteSpace(sb[i - 1])) {
                sb[i] = Char.ToUpper(sb[i]);
            } else {
                sb[i] = Char.ToLower(sb[i]);
            }
        }

        return sb.ToString();
    }


    #region * Constructor *
    // Crea un array devolviendolo como un string.

    public static string stringArrayInit(int val, int count) {
        // stringArrayInit(0, 3) yields "0,0,0", and a count of 0 or less yields "".
        StringBuilder str = new StringBuilder(string.Empty);

        for (int i = 0; i < count; i++) {
            if (i > 0)
                str.Append(",");
            str.Append(val);
        }

        return str.ToString();
    }


    // Devuelve un val en una posicion en un array en string.

    public static int stringArrayGet(string array, int index) {
        // An index past the end returns 0, a negative index throws, and int.Parse throws on a
        // non-numeric slot.
        var s = array.Split(new char[] { ',' });

        if (index < s.Length)
            return int.Parse(s[index]);

        return 0;
    }


    // Crea un array en string con un valor en una posicion determinada.

    public static string stringArraySet(string array, int index, int val) {
        var s = array.Split(new char[] { ',' });

        // An out-of-range index leaves the list unchanged rather than growing it;
        // stringArraySet("0,0,0", 1, 5) gives "0,5,0".
        if (index < s.Length) {
            s[index] = val.ToString();
        }

        return string.Join(",", s);
    }


    #endregion

}
