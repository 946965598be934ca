/*
 * Holds an _e_state value as a set of bits. is_state tests for any shared bit, while is_connected
 * needs an exact match. After add_state(connecting) and then add_state(connected) the value is 3,
 * so is_state(connected) is true but is_connected is false.
 */
namespace tortenia
{
    public class state
    {
        private _e_state _state;

        public bool is_state(_e_state check_state_)
        {
            // Checking none always returns false, because 0 & x is 0.
            return 0 != (_state & check_state_);
        }

        public void set_state(_e_state state_)
        {
            _state = state_;
        }

        public _e_state get_state()
        {
            return _state;
        }

        public void add_state(_e_state state_)
        {
            _state |= state_;
        }

        public void sub_state(_e_state state_)
        {
            // Clears only the given bits: from 3, sub_state(connecting) leaves 2.
            state_ = ~state_;
            _state &= state_;
        }

        public bool is_connected()
        {
            return _e_state.connected == _state;
        }

        public void clear()
        {
            _state = _e_state.none;
        }
    }
}
