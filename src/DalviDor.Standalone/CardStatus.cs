namespace DalviDor.Standalone
{
    public class CardValidationResult
    {
        public CardValidationResult(CardStatus cardStatus)
        {
            this.CardStatus = cardStatus;
        }

        public CardStatus CardStatus;
    }

    public class CardInformation
    {
        public enum CardType
        {
            /// <summary>
            /// Payment is 0, so an unset or default CardType reads as Payment.
            /// </summary>
            Payment = 0,  // Card is a credit/debit card.
            Bonus,        // Card is a bonus card.
            Combined,     // Card is a combined card, e.g. a debit/credit and bonus card may be the same physical object.
            OtherNonPCI   // Another contactless device was presented, which is not a credit/debit/bonus card e.g. travel card
        }

        // Integers are the ASCII codes of the entry method
        public enum EntryMethod
        {
            /// <summary>
            /// Casting a value back to char gives its letter, e.g. (char)EntryMethod.Swiped is 'D'.
            /// </summary>
            ChipInserted = 'C',
            Swiped = 'D',
            Manual = 'T',
            Contactless = 'K',
        }

        /// <summary>
        /// Arguments are stored unchecked, so a null or empty card number is kept as given.
        /// </summary>
        public CardInformation(CardType type, EntryMethod method, string number)
        {
            this.PresentedCardType = type;
            this.CardEntryMethod = method;
            this.CardNumber = number;
        }

        public CardType PresentedCardType;
        public EntryMethod CardEntryMethod;
        public string CardNumber;
    }
}
