/*
 * Stand-in for Serenity's services namespace, which the package registry does not serve: the
 * settings form names it in a using, and nothing of it is called, so it stays empty.
 */
namespace Serenity.Services
{
}
