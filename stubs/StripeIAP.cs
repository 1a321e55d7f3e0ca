// Stand-in for the StripeIAP namespace, which src/Menu.cs imports and calls nothing in.
namespace StripeIAP {
}
