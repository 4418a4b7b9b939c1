/*
 * Carries one monitoring indicator: id, name, lower and superior limits, average, deviation,
 * signal, weight, description, account and an optional group code. Group is a property, while
 * every other value is read and written through Java-style get/set method pairs. Those methods
 * copy values into private fields without any checks. The type is marked serializable, so its
 * private fields make up its serialized state.
 */
using System;

namespace Torvadex.Torvadex.VO.Monitoring
{
    /// <summary>
    /// Formatters that honour [Serializable] write the private fields, so renaming a field changes
    /// the stored shape.
    /// </summary>
    [Serializable]
    public class IndicatorVO
    {
        private int id, weight;
        private string name, signal, description, account;
        private decimal lowerLimit, superiorLimit, average, deviation;
        /// <summary>
        /// Neither constructor sets group, so it stays null until the Group property is assigned.
        /// </summary>
        private int? group;
        public int? Group
        {
            get { return group; }
            set { group = value; }
        }

        public IndicatorVO()
        {
            // An indicator built this way starts with id -1 until setId runs. Strings stay null
            // and the numeric fields stay 0 until the setters run.
            this.id = -1;
        }


        /// <summary>
        /// Fills every field except group. No check relates lowerLimit to superiorLimit, so a lower
        /// limit above the superior one is stored exactly as given.
        /// </summary>
        public IndicatorVO(int id, String name, decimal lowerLimit, decimal superiorLimit, decimal average, decimal deviation, String signal, int weight, String description, String account)
        {
            this.id = id;

            this.name = name;

            this.lowerLimit = lowerLimit;

            this.superiorLimit = superiorLimit;

            this.average = average;

            this.deviation = deviation;

            this.signal = signal;

            this.weight = weight;

            this.description = description;

            this.account = account;
        }

        // --------- Setters
        public void setId(int id)
        {
            // Overwrites the -1 default of the parameterless constructor; any integer is accepted,
            // including negatives.
            this.id = id;
        }

        public void setName(string name)
        {
            this.name = name;
        }

        public void setLowerLimit(decimal lowerLimit)
        {
            this.lowerLimit = lowerLimit;
        }

        public void setSuperiorLimit(decimal superiorLimit)
        {
            this.superiorLimit = superiorLimit;
        }

        public void setAverage(decimal average)
        {
            this.average = average;
        }

        public void setDeviation(decimal deviation)
        {
            this.deviation = deviation;
        }

        public void setSignal(string signal)
        {
            this.signal = signal;
        }

        public void setWeight(int weight)
        {
            // Weight is stored as given; zero or negative values are not rejected.
            this.weight = weight;
        }

        public void setDescription(string description)
        {
            this.description = description;
        }

        public void setAccount(string account)
        {
            this.account = account;
        }

        // -------- Getters
        public int getId()
        {
            return id;
        }

        public string getName()
        {
            return name;
        }

        public decimal getLowerLimit()
        {
            return lowerLimit;
        }

        public decimal getSuperiorLimit()
        {
            return superiorLimit;
        }

        public decimal getAverage()
        {
            return average;
        }

        public decimal getDeviation()
        {
            return deviation;
        }

        public string getSignal()
        {
            return signal;
        }

        public int getWeight()
        {
            return weight;
        }

        public string getDescription()
        {
            return description;
        }

        public string getAccount()
        {
            return account;
        }
    }
}
