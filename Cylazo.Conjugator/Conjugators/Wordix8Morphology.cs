/*
 * Wraps the dynamic morphology object of a language. Setting InflectedWord pushes the word into
 * that object and rebuilds Guesses as a sorted list of unique, trimmed guess names whose
 * percentage is at least 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cylazo.Conjugator.Conjugators
{
    public class Wordix8Morphology
    {
        private dynamic _morphology;
        private string _inflectedWord;
        private List<string> _guesses;

        public Wordix8Morphology(dynamic language)
        {
            _morphology = language.morphology;
            _morphology.partofspeech = 0;
            _inflectedWord = "";

            IsImplemented = _morphology.isimplemented;
            _guesses = new List<string>();
                    
        }

        public string InflectedWord
        {
            get
            {
                return _inflectedWord;
            }
            set
            {
                // When the morphology is not implemented, writes are ignored, so the word stays
                // empty and Guesses stays empty.
                if (!IsImplemented) return;
                // Assigning the same word again skips the rebuild and keeps the current list.
                if (_inflectedWord.Equals(value)) return;

                _inflectedWord = value;
                _morphology.inflection = _inflectedWord;
                _guesses.Clear();

                for (int i = 0; i < _morphology.guesses.count; i++)
                {
                    string guess = _morphology.guesses.item[i].Name;
                    if (guess != null)
                    {
                        guess = guess.Trim();

                        if (!string.IsNullOrEmpty(guess))
                        {
                            // A percentage of 100 passes this test but 99.5 does not; equal names
                            // left after trimming are added once.
                            if (!(_morphology.guesses.item[i].percentage < 100) && (!_guesses.Contains(guess))) 
                                _guesses.Add(guess);
                        }

                    }

                }

                _guesses.Sort();
                   
            }
        }

        /// <summary>
        /// Returns the live list, which is cleared and refilled whenever a new word is set.
        /// </summary>
        public List<string> Guesses
        {
            get
            {
                return _guesses;
            }
        }

        public bool IsImplemented { get; private set; }
    }
}
