/*
 * Holds a food item's name, integer price, decimal quantity and VAT rate as public fields.
 */
using System;

namespace PayAtTableECR
{
    public class Food
    {
        public String Name;
        public Int64 Price;
        public decimal Quantity;
        public int VatRate;
    }
}
