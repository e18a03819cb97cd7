/*
 * Runs one attacker's scripted attack pattern. The two-argument constructor loads a text file of
 * tick numbers and method names into a table. Each call to action advances a counter and fires the
 * attack listed for that tick through AttackMethods.
 */
using System;

namespace HH
{
    class AttackSequence
    {
        public int timer;
        public CBasic attacker, target;
        /// <summary>
        /// Running direction for spiralBar, which turns it in place on each burst; it starts as (0,
        /// 1).
        /// </summary>
        public Vector targetAimVector ;

        /// <summary>
        /// Keys are boxed int ticks and values are method-name strings; a repeated tick overwrites
        /// the earlier entry.
        /// </summary>
        public System.Collections.Hashtable list;//関数ポインタ、インデックス
        public bool isEnd = true;

        public AttackSequence()
        {
            list = new System.Collections.Hashtable();
        }

        public AttackSequence(CBasic attacker, CBasic target)
        {
            this.attacker = attacker;
            this.target = target;
            targetAimVector = new Vector(0, 1);
            list = new System.Collections.Hashtable();
            if (attacker.scriptfile != null)
            {

                using (System.IO.StreamReader sr = new System.IO.StreamReader
                    (attacker.scriptfile))
                {
                    string line;

                    string line2 = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Lines beginning with "//" are comments and are skipped.
                        if (line.StartsWith("//"))
                            continue;
                        // Script lines come in pairs: a tick number, then on the next line a
                        // Method name; comment lines between the two are skipped too.
                        do
                            line2 = sr.ReadLine();
                        while (line2 != null && line2.StartsWith("//"));

                        // int.Parse throws on a non-numeric tick line; if the file ends right
                        // after a tick line, line2 is null and that tick never fires.
                        list[int.Parse(line)] = line2;

                    }
                }
            }

        }

        public void action()
        {
            // The timer is incremented before the lookup, so the first call checks tick 1 and a
            // tick 0 entry is never reached; a missing key yields null, meaning no attack.
            timer++;
            if (list[timer] != null)
            {

                // The stored name must match a Method member exactly, or Enum.Parse throws.
                switch ((AttackMethods.Method)System.Enum.Parse(typeof(AttackMethods.Method), (list[timer]).ToString()))
                {

                    case AttackMethods.Method.aim:
                        AttackMethods.aim(attacker, target);

                        break;

                    case AttackMethods.Method.fourWayAim:
                        AttackMethods.fourWayAim(attacker, target);

                        break;

                    case AttackMethods.Method.threeWayAim:
                        AttackMethods.threeWayAim(attacker, target);

                        break;
                    case AttackMethods.Method.threeWayDown:
                        AttackMethods.threeWayDown(attacker, target);

                        break;

                    case AttackMethods.Method.threeWayDownMissile:
                        AttackMethods.threeWayDownMissile(attacker, target);

                        break;

                    case AttackMethods.Method.spiralBar:
                        AttackMethods.spiralBar(attacker, target);
                        break;



                    case AttackMethods.Method.endLoop:
                        // The next call sees tick 1 again; e.g. with entries 3 aim and 6 endLoop,
                        // aim fires on calls 3, 9, 15.
                        timer = 0;
                        break;



                }
            }
        }

    }
}
